namespace Chilkat {
	using System;
	using System.Runtime.InteropServices;

	/// <summary>
	/// Top-level wrapper class for the Chilkat API. 
	/// </summary>
	public class SFtpFile : Chilkat.CkObject {
		private bool m_needDisposal;
		private IntPtr m_pObj;

		/// <summary>
		/// Creates an instance of the SFtpFile class. 
		/// </summary>
		public SFtpFile() 
			{
			m_pObj = CkSFtpFileU_CreateW();
			m_needDisposal = true;
			}

		/// <summary>
		/// This constructor adopts the handle and will release it. GetFileObject relies on this,
		/// since it hands each new native handle straight to this constructor.
		/// </summary>
		public SFtpFile(IntPtr p) 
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
				// The field is cleared before the native release, so any getter used after
				// disposal passes a zero handle rather than one that has already been freed.
				IntPtr tempVar = m_pObj;
				m_pObj = IntPtr.Zero;
				CkSFtpFileU_DisposeW(tempVar);
				}
			}

		/// <summary>
		/// The finalizer only releases the native object, in case the caller never disposed the
		/// wrapper; it touches no other managed objects.
		/// </summary>
		~SFtpFile()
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
		IntPtr CkSFtpFileU_CreateW();
		[DllImport("chilkatMono-9_5_0", CharSet=CharSet.Unicode)]
		private static extern 
		void CkSFtpFileU_DisposeW(IntPtr objHandle);
		[DllImport("chilkatMono-9_5_0", CharSet=CharSet.Unicode)]
		private static extern 
		IntPtr CkSFtpFileU_createTimeStrW(IntPtr objHandle);
		[DllImport("chilkatMono-9_5_0", CharSet=CharSet.Unicode)]
		private static extern 
		IntPtr CkSFtpFileU_filenameW(IntPtr objHandle);
		[DllImport("chilkatMono-9_5_0", CharSet=CharSet.Unicode)]
		private static extern 
		IntPtr CkSFtpFileU_fileTypeW(IntPtr objHandle);
		[DllImport("chilkatMono-9_5_0", CharSet=CharSet.Unicode)]
		private static extern 
		int CkSFtpFileU_getGidW(IntPtr objHandle);
		[DllImport("chilkatMono-9_5_0", CharSet=CharSet.Unicode)]
		private static extern 
		IntPtr CkSFtpFileU_groupW(IntPtr objHandle);
		[DllImport("chilkatMono-9_5_0", CharSet=CharSet.Unicode)]
		private static extern 
		int CkSFtpFileU_getIsAppendOnlyW(IntPtr objHandle);
		[DllImport("chilkatMono-9_5_0", CharSet=CharSet.Unicode)]
		private static extern 
		int CkSFtpFileU_getIsArchiveW(IntPtr objHandle);
		[DllImport("chilkatMono-9_5_0", CharSet=CharSet.Unicode)]
		private static extern 
		int CkSFtpFileU_getIsCaseInsensitiveW(IntPtr objHandle);
		[DllImport("chilkatMono-9_5_0", CharSet=CharSet.Unicode)]
		private static extern 
		int CkSFtpFileU_getIsCompressedW(IntPtr objHandle);
		[DllImport("chilkatMono-9_5_0", CharSet=CharSet.Unicode)]
		private static extern 
		int CkSFtpFileU_getIsDirectoryW(IntPtr objHandle);
		[DllImport("chilkatMono-9_5_0", CharSet=CharSet.Unicode)]
		private static extern 
		int CkSFtpFileU_getIsEncryptedW(IntPtr objHandle);
		[DllImport("chilkatMono-9_5_0", CharSet=CharSet.Unicode)]
		private static extern 
		int CkSFtpFileU_getIsHiddenW(IntPtr objHandle);
		[DllImport("chilkatMono-9_5_0", CharSet=CharSet.Unicode)]
		private static extern 
		int CkSFtpFileU_getIsImmutableW(IntPtr objHandle);
		[DllImport("chilkatMono-9_5_0", CharSet=CharSet.Unicode)]
		private static extern 
		int CkSFtpFileU_getIsReadOnlyW(IntPtr objHandle);
		[DllImport("chilkatMono-9_5_0", CharSet=CharSet.Unicode)]
		private static extern 
		int CkSFtpFileU_getIsRegularW(IntPtr objHandle);
		[DllImport("chilkatMono-9_5_0", CharSet=CharSet.Unicode)]
		private static extern 
		int CkSFtpFileU_getIsSparseW(IntPtr objHandle);
		[DllImport("chilkatMono-9_5_0", CharSet=CharSet.Unicode)]
		private static extern 
		int CkSFtpFileU_getIsSymLinkW(IntPtr objHandle);
		[DllImport("chilkatMono-9_5_0", CharSet=CharSet.Unicode)]
		private static extern 
		int CkSFtpFileU_getIsSyncW(IntPtr objHandle);
		[DllImport("chilkatMono-9_5_0", CharSet=CharSet.Unicode)]
		private static extern 
		int CkSFtpFileU_getIsSystemW(IntPtr objHandle);
		[DllImport("chilkatMono-9_5_0", CharSet=CharSet.Unicode)]
		private static extern 
		IntPtr CkSFtpFileU_lastAccessTimeStrW(IntPtr objHandle);
		[DllImport("chilkatMono-9_5_0", CharSet=CharSet.Unicode)]
		private static extern 
		int CkSFtpFileU_getLastMethodSuccessW(IntPtr objHandle);
		[DllImport("chilkatMono-9_5_0", CharSet=CharSet.Unicode)]
		private static extern 
		void CkSFtpFileU_putLastMethodSuccessW(IntPtr objHandle, int bVal);
		[DllImport("chilkatMono-9_5_0", CharSet=CharSet.Unicode)]
		private static extern 
		IntPtr CkSFtpFileU_lastModifiedTimeStrW(IntPtr objHandle);
		[DllImport("chilkatMono-9_5_0", CharSet=CharSet.Unicode)]
		private static extern 
		IntPtr CkSFtpFileU_ownerW(IntPtr objHandle);
		[DllImport("chilkatMono-9_5_0", CharSet=CharSet.Unicode)]
		private static extern 
		int CkSFtpFileU_getPermissionsW(IntPtr objHandle);
		[DllImport("chilkatMono-9_5_0", CharSet=CharSet.Unicode)]
		private static extern 
		int CkSFtpFileU_getSize32W(IntPtr objHandle);
		[DllImport("chilkatMono-9_5_0", CharSet=CharSet.Unicode)]
		private static extern 
		long CkSFtpFileU_getSize64W(IntPtr objHandle);
		[DllImport("chilkatMono-9_5_0", CharSet=CharSet.Unicode)]
		private static extern 
		IntPtr CkSFtpFileU_sizeStrW(IntPtr objHandle);
		[DllImport("chilkatMono-9_5_0", CharSet=CharSet.Unicode)]
		private static extern 
		int CkSFtpFileU_getUidW(IntPtr objHandle);
		[DllImport("chilkatMono-9_5_0", CharSet=CharSet.Unicode)]
		private static extern 
		IntPtr CkSFtpFileU_GetCreateDtW(IntPtr objHandle);
		[DllImport("chilkatMono-9_5_0", CharSet=CharSet.Unicode)]
		private static extern 
		IntPtr CkSFtpFileU_GetLastAccessDtW(IntPtr objHandle);
		[DllImport("chilkatMono-9_5_0", CharSet=CharSet.Unicode)]
		private static extern 
		IntPtr CkSFtpFileU_GetLastModifiedDtW(IntPtr objHandle);

		// -----------------------------------
		// BEGIN PUBLIC INTERFACE

		/// <summary>
		/// For most file systems, the create time of a file is the time when the file was first created. For
		/// Chilkat-SFTP, the creation date is only included if it was previously determined while walking a directory
		/// tree where the directory was the parent of the file and was acquired using the "dir_w_access_times"
		/// file attrib. Not all SFTP servers return the create time for a file.
		/// 
		/// For both Chilkat-SCP and Chilkat-SFTP, the createDateTime is 0 if not applicable.
		/// </summary>
		public String CreateTimeStr {
			// Each read calls into the native side again and converts a fresh string, so a caller
			// that reads the value in a loop should cache it.
			get {
				IntPtr p = CkSFtpFileU_createTimeStrW(m_pObj);
				return ckFromUni(p);
			}
		}



		/// <summary>
		/// The filename of the remote file. This is the filename only, not the absolute path.
		/// </summary>
		public String Filename {
			get {
				IntPtr p = CkSFtpFileU_filenameW(m_pObj);
				return ckFromUni(p);
			}
		}



		/// <summary>
		/// A string indicating the file type. The possible values are "Regular", "Directory",
		/// "Symbolic link", "Socket", "FIFO", "Block special", "Character special", and "Unknown".
		/// </summary>
		public String FileType {
			get {
				IntPtr p = CkSFtpFileU_fileTypeW(m_pObj);
				return ckFromUni(p);
			}
		}



		/// <summary>
		/// The file group ID as an integer.
		/// </summary>
		public int Gid {
			// The ID is passed through as the native int, with no mapping to a name; the Group
			// property gives the name when it is known.
			get { return CkSFtpFileU_getGidW(m_pObj); }
		}



		/// <summary>
		/// For both Chilkat-SCP and Chilkat-SFTP, this property is defined if the group could be determined for the
		/// file or directory, otherwise it is an empty string.
		/// 
		/// Note: Property only valid when using Chilkat-SCP and Chilkat-SFTP to connect to Windows-based SSH2 servers (such as SolarWinds,
		/// BitVise, Windows-built-in OpenSSH, etc.).
		/// </summary>
		public String Group {
			get {
				IntPtr p = CkSFtpFileU_groupW(m_pObj);
				return ckFromUni(p);
			}
		}



		/// <summary>
		/// For Chilkat-SFTP.
		///  True if the file has the "APPEND_ONLY" attribute, such as when Chilkat-SCP is connected to a Windows-based
		/// SSH2 server.
		/// </summary>
		public bool IsAppendOnly {
			// All of the attribute flags below convert the native int the same way, so any nonzero
			// value reads as true.
			get { return CkSFtpFileU_getIsAppendOnlyW(m_pObj) != 0; }
		}



		/// <summary>
		/// For Chilkat-SFTP.
		///  True if the file has the "ARCHIVE" attribute, such as when Chilkat-SCP is connected to a Windows-based SSH2
		/// server.
		/// 
		/// Applies to Windows only (i.e. when Chilkat-SCP is connected to a Windows-based SSH2 server)
		/// </summary>
		public bool IsArchive {
			get { return CkSFtpFileU_getIsArchiveW(m_pObj) != 0; }
		}



		/// <summary>
		/// For Chilkat-SFTP.
		/// True if the file has the "CASE_INSENSITIVE" attribute, such as when Chilkat-SCP is connected to a Windows-based
		/// SSH2 server.
		/// </summary>
		public bool IsCaseInsensitive {
			get { return CkSFtpFileU_getIsCaseInsensitiveW(m_pObj) != 0; }
		}



		/// <summary>
		/// For Chilkat-SFTP.
		/// True if the file has the "COMPRESSED" attribute, such as when Chilkat-SCP is connected to a Windows-based
		/// SSH2 server.
		/// 
		/// Avaiable when Chilkat-SCP or Chilkat-SFTP is connected to a Windows-based SSH2 server.
		/// </summary>
		public bool IsCompressed {
			get { return CkSFtpFileU_getIsCompressedW(m_pObj) != 0; }
		}



		/// <summary>
		/// For both Chilkat-SCP and Chilkat-SFTP. True if the file is a directory.
		/// </summary>
		public bool IsDirectory {
			get { return CkSFtpFileU_getIsDirectoryW(m_pObj) != 0; }
		}



		/// <summary>
		/// For Chilkat-SFTP.
		/// True if the file has the "ENCRYPTED" attribute, such as when Chilkat-SCP is connected to a Windows-based SSH2
		/// server.
		/// 
		/// Available when Chilkat-SCP is connected to a Windows-based SSH2 server.
		/// </summary>
		public bool IsEncrypted {
			get { return CkSFtpFileU_getIsEncryptedW(m_pObj) != 0; }
		}



		/// <summary>
		/// For Chilkat-SFTP. True if the file has the "HIDDEN" attribute, such as when Chilkat-SCP is connected to a Windows-based
		/// SSH2 server.
		/// </summary>
		public bool IsHidden {
			get { return CkSFtpFileU_getIsHiddenW(m_pObj) != 0; }
		}



		/// <summary>
		/// For Chilkat-SFTP.
		/// True if the file has the "IMMUTABLE" attribute, such as when Chilkat-SCP is connected to a Windows-based
		/// SSH2 server.
		/// </summary>
		public bool IsImmutable {
			get { return CkSFtpFileU_getIsImmutableW(m_pObj) != 0; }
		}



		/// <summary>
		/// For Chilkat-SFTP.
		/// True if the file has the "READ_ONLY" attribute, such as when Chilkat-SCP is connected to a Windows-based
		/// SSH2 server.
		/// </summary>
		public bool IsReadOnly {
			get { return CkSFtpFileU_getIsReadOnlyW(m_pObj) != 0; }
		}



		/// <summary>
		/// For both Chilkat-SCP and Chilkat-SFTP.
		/// True if the file is a regular file (i.e. not a directory, symbolic link, or other type of file).
		/// </summary>
		public bool IsRegular {
			get { return CkSFtpFileU_getIsRegularW(m_pObj) != 0; }
		}



		/// <summary>
		/// For Chilkat-SFTP.
		/// True if the file has the "SPARSE_FILE" attribute, such as when Chilkat-SCp is connected to a Windows-based
		/// SSH2 server.
		/// 
		/// Available when Chilkat-SCP is connected to a Windows-based SSH2 server.
		/// </summary>
		public bool IsSparse {
			get { return CkSFtpFileU_getIsSparseW(m_pObj) != 0; }
		}



		/// <summary>
		/// For both Chilkat-SCP and Chilkat-SFTP.
		/// 
		/// True if the file is a symbolic link.
		/// </summary>
		public bool IsSymLink {
			get { return CkSFtpFileU_getIsSymLinkW(m_pObj) != 0; }
		}



		/// <summary>
		/// For Chilkat-SFTP.
		/// True if the file has the "SYNC" attribute, such as when Chilkat-SCP is connected to a Windows-based SSH2
		/// server.
		/// </summary>
		public bool IsSync {
			get { return CkSFtpFileU_getIsSyncW(m_pObj) != 0; }
		}



		/// <summary>
		/// For Chilkat-SFTP.
		/// True if the file has the "SYSTEM" attribute, such as when Chilkat-SCP is connected to a Windows-based SSH2
		/// server.
		/// </summary>
		public bool IsSystem {
			get { return CkSFtpFileU_getIsSystemW(m_pObj) != 0; }
		}



		/// <summary>
		/// The last-access date/time of the file as a string. The GetLastAccessDt method returns it
		/// as a CkDateTime object.
		/// </summary>
		public String LastAccessTimeStr {
			get {
				IntPtr p = CkSFtpFileU_lastAccessTimeStrW(m_pObj);
				return ckFromUni(p);
			}
		}


		/// <summary>
		/// The LastMethodSuccess property is both an input and an output property that is used in methods that return an
		/// in-process object that the caller is responsible for deleting.
		/// </summary>
		public bool LastMethodSuccess {
			// The native side reports the flag as an int, and any nonzero value reads as true. The
			// setter sends 1 or 0.
			get { return CkSFtpFileU_getLastMethodSuccessW(m_pObj) != 0; }
			set { CkSFtpFileU_putLastMethodSuccessW(m_pObj, value ? 1 : 0); }
		}



		/// <summary>
		/// The last-modified date/time of the file as a string. The GetLastModifiedDt method returns it
		/// as a CkDateTime object.
		/// </summary>
		public String LastModifiedTimeStr {
			get {
				IntPtr p = CkSFtpFileU_lastModifiedTimeStrW(m_pObj);
				return ckFromUni(p);
			}
		}



		/// <summary>
		/// For both Chilkat-SCP and Chilkat-SFTP, this is the name of the owner (an empty string if not available).
		/// </summary>
		public String Owner {
			get {
				IntPtr p = CkSFtpFileU_ownerW(m_pObj);
				return ckFromUni(p);
			}
		}



		/// <summary>
		/// 
		/// The remote file's permissions as a 16-bit Unix-type octal value. The possible values include:
		/// 
		/// 400 user: read - OR - 04000 set user ID on execution
		/// 200 user: write - OR - 02000 set group ID on execution
		/// 100 user: execute - OR - 01000 sticky bit
		/// 040 group: read - OR - 00400 user: read permission bit
		/// 020 group: write - OR - 00200 user: write permission bit
		/// 010 group: execute - OR - 00100 user: execute permission bit
		/// 004 other: read - OR - 00040 group: read permission bit
		/// 002 other: write - OR - 00020 group: write permission bit
		/// 001 other: execute - OR - 00010 group: execute permission bit
		/// - OR - 00004 other: read permission bit
		/// - OR - 00002 other: write permission bit
		/// - OR - 00001 other: execute permission bit
		/// 
		/// </summary>
		public int Permissions {
			// The bits are returned as a plain int. Reading it as octal means, for example, that
			// 0644 is 420 in decimal, giving read and write to the user and read to the group and
			// to others.
			get { return CkSFtpFileU_getPermissionsW(m_pObj); }
		}



		/// <summary>
		/// The file size. For 64-bit size, use the Size64 property or the SizeStr property. This property is deprecated
		/// because Visual Basic and some other programming languages do not support large 32-bit UINT properties.
		/// </summary>
		public int Size32 {
			// The native value arrives as a signed 32-bit int, so a size above 2,147,483,647 bytes
			// cannot be shown correctly here. A 3 GB file, for example, needs Size64 or SizeStr.
			get { return CkSFtpFileU_getSize32W(m_pObj); }
		}



		/// <summary>
		/// The file size. The Size64 property has a signed type (instead of an unsigned type) because some programming
		/// languages do not have an unsigned 64-bit data type. However, the Size64 property will never be a negative
		/// number. If you need an unsigned 64-bit value, use the SizeStr property.
		/// </summary>
		public long Size64 {
			// The 64-bit value is returned unchanged, with no checks in this wrapper.
			get { return CkSFtpFileU_getSize64W(m_pObj); }
		}



		/// <summary>
		/// The file size as a string integer. A string is used since some languages do not have a 64-bit integer data
		/// type.
		/// </summary>
		public String SizeStr {
			// The size is returned as text, which avoids the integer-width limits of the two
			// numeric size properties.
			get {
				IntPtr p = CkSFtpFileU_sizeStrW(m_pObj);
				return ckFromUni(p);
			}
		}



		/// <summary>
		/// The file owner's user ID as an integer.
		/// </summary>
		public int Uid {
			get { return CkSFtpFileU_getUidW(m_pObj); }
		}


		/// <summary>
		/// Returns the create time of the file/directory. Returns NULL if not available. In Chilkat-SFTP, the create date/time is
		/// only defined for items that were acquired by calling ReadDir with the "dir_w_access_times" element included
		/// in the filetype recipe, and when the SFTP server supports providing the last-create time data. Most
		/// SFTP servers do not provide the last-create time.
		/// </summary>
		public CkDateTime GetCreateDt() {
			// A zero handle means no create time is available, and null is returned instead of a
			// wrapper around nothing.
			IntPtr objHandle = CkSFtpFileU_GetCreateDtW(m_pObj);
			if (objHandle == IntPtr.Zero) {
				return null;
			}
			// The new CkDateTime adopts the native handle, and each call gives a separate object
			// that the caller should dispose.
			CkDateTime obj = new CkDateTime(objHandle);
			return obj;
		}


		/// <summary>
		/// Returns the last-accessed date/time of the file/directory. Returns NULL if not available.
		/// </summary>
		public CkDateTime GetLastAccessDt() {
			// A zero handle means no last-access time is available, so null is returned; otherwise
			// each call gives a new object for the caller to dispose.
			IntPtr objHandle = CkSFtpFileU_GetLastAccessDtW(m_pObj);
			if (objHandle == IntPtr.Zero) {
				return null;
			}
			CkDateTime obj = new CkDateTime(objHandle);
			return obj;
		}


		/// <summary>
		/// Returns the last-modified date/time of the file/directory. Returns NULL if not available.
		/// </summary>
		public CkDateTime GetLastModifiedDt() {
			// A zero handle means no last-modified time is available, so null is returned;
			// otherwise each call gives a new object for the caller to dispose.
			IntPtr objHandle = CkSFtpFileU_GetLastModifiedDtW(m_pObj);
			if (objHandle == IntPtr.Zero) {
				return null;
			}
			CkDateTime obj = new CkDateTime(objHandle);
			return obj;
		}
	}
}
