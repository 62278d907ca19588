using System;
using System.Runtime.InteropServices;
namespace Chilkat {

	public class Zip : CkObject { // BEGIN PUBLIC INTERFACE
		/// <nodoc />
		public Zip() { 
			// The argument 1 goes to the native parameter named bCallbackOwned. This instance owns
			// the handle it creates, so disposal releases it.
			m_pObj = CkZipU_Create2W(1);
			m_needDisposal = true;
		}

		/// <nodoc />
		public Zip(IntPtr p) { 
			// Adopts a handle that the native engine already created, typically one returned by a
			// task. This wrapper takes ownership, so disposal calls CkZipU_DisposeW on it exactly
			// as if the constructor had created it.
			m_pObj = p;
			m_needDisposal = true;
			// Prepares an adopted handle so its callbacks can be routed. Only this constructor
			// does it; the default constructor gets the same setup through CkZipU_Create2W.
			CkZipU_setupReturnedObjCb(m_pObj);
		}

		/// <nodoc />
		protected override void disposeUnmanaged() {
			// The flag is cleared before anything else, so a second call does nothing. Both an
			// explicit dispose and the finalizer may reach this method, and the handle must be
			// released only once.
			if (m_needDisposal) {
				m_needDisposal = false;
				// m_pObj is zeroed before the native release. Any later property or method call
				// then passes a zero handle instead of a pointer to memory that has already been
				// freed.
				IntPtr tmp = m_pObj;
				m_pObj = IntPtr.Zero;
				CkZipU_DisposeW(tmp);
			}
		}

		/// <summary>
		/// Runs on the finalizer thread when the object was never disposed. It depends on the
		/// m_needDisposal guard to avoid a double release.
		/// </summary>
		~Zip() {
			disposeUnmanaged();
		}

		/// <summary>
		/// Gets the internal implementation object.
		/// For internal use only.
		/// </summary>
		/// <returns>
		/// A System.IntPtr that is the internal implementation object.
		/// </returns>
		public IntPtr getImpl() {
			// Returns the raw native handle, which this instance still owns. Callers must not
			// release it, and it reads as IntPtr.Zero once the object has been disposed.
			return m_pObj;
		}

		/// <summary>
		/// This monitors and controls when the component should abort the current task.
		/// </summary>
		/// <param name="callbackObj">The delegate that will hold the callback method.</param>
		public void setAbortCheckCb(AbortCheck callbackObj) {
			// The native engine keeps a function pointer built from the delegate. The delegate
			// must stay reachable from managed code for as long as the native side can call it, or
			// the pointer will refer to a collected delegate.
			m_abortCheckCb = callbackObj;
			CkZipU_setFnAbortCheckW(m_pObj,callbackObj);
		}
		/// <summary>
		/// The same lifetime rule as setAbortCheckCb applies to every callback setter in this
		/// group. Each setter forwards the delegate unchanged to its own native registration
		/// function.
		/// </summary>
		public void setAddFilesBeginCb(AddFilesBegin callbackObj) {
			m_addFilesBeginCb = callbackObj;
			CkZipU_setFnAddFilesBeginW(m_pObj,callbackObj);
		}
		public void setAddFilesEndCb(AddFilesEnd callbackObj) {
			m_addFilesEndCb = callbackObj;
			CkZipU_setFnAddFilesEndW(m_pObj,callbackObj);
		}
		public void setDirToBeAddedCb(DirToBeAdded callbackObj) {
			m_dirToBeAddedCb = callbackObj;
			CkZipU_setFnDirToBeAddedW(m_pObj,callbackObj);
		}
		public void setFileAddedCb(FileAdded callbackObj) {
			m_fileAddedCb = callbackObj;
			CkZipU_setFnFileAddedW(m_pObj,callbackObj);
		}
		public void setFileUnzippedCb(FileUnzipped callbackObj) {
			m_fileUnzippedCb = callbackObj;
			CkZipU_setFnFileUnzippedW(m_pObj,callbackObj);
		}
		public void setFileZippedCb(FileZipped callbackObj) {
			m_fileZippedCb = callbackObj;
			CkZipU_setFnFileZippedW(m_pObj,callbackObj);
		}
		public void setPercentDoneCb(PercentDone callbackObj) {
			m_percentDoneCb = callbackObj;
			CkZipU_setFnPercentDoneW(m_pObj,callbackObj);
		}
		public void setProgressInfoCb(ProgressInfo callbackObj) {
			m_progressInfoCb = callbackObj;
			CkZipU_setFnProgressInfoW(m_pObj,callbackObj);
		}
		public void setSkippedForUnzipCb(SkippedForUnzip callbackObj) {
			m_skippedForUnzipCb = callbackObj;
			CkZipU_setFnSkippedForUnzipW(m_pObj,callbackObj);
		}
		public void setTaskIdCompletedCb(TaskIdCompleted callbackObj) {
			m_taskIdCompletedCb = callbackObj;
			CkZipU_setFnTaskIdCompletedW(m_pObj,callbackObj);
		}
		public void setTextDataCb(TextData callbackObj) {
			m_textDataCb = callbackObj;
			CkZipU_setFnTextDataW(m_pObj,callbackObj);
		}
		public void setToBeAddedCb(ToBeAdded callbackObj) {
			m_toBeAddedCb = callbackObj;
			CkZipU_setFnToBeAddedW(m_pObj,callbackObj);
		}
		public void setToBeUnzippedCb(ToBeUnzipped callbackObj) {
			m_toBeUnzippedCb = callbackObj;
			CkZipU_setFnToBeUnzippedW(m_pObj,callbackObj);
		}
		public void setToBeZippedCb(ToBeZipped callbackObj) {
			m_toBeZippedCb = callbackObj;
			CkZipU_setFnToBeZippedW(m_pObj,callbackObj);
		}
		public void setUnzipBeginCb(UnzipBegin callbackObj) {
			m_unzipBeginCb = callbackObj;
			CkZipU_setFnUnzipBeginW(m_pObj,callbackObj);
		}
		public void setUnzipEndCb(UnzipEnd callbackObj) {
			m_unzipEndCb = callbackObj;
			CkZipU_setFnUnzipEndW(m_pObj,callbackObj);
		}
		public void setWriteZipBeginCb(WriteZipBegin callbackObj) {
			m_writeZipBeginCb = callbackObj;
			CkZipU_setFnWriteZipBeginW(m_pObj,callbackObj);
		}
		public void setWriteZipEndCb(WriteZipEnd callbackObj) {
			m_writeZipEndCb = callbackObj;
			CkZipU_setFnWriteZipEndW(m_pObj,callbackObj);
		}

		/// <summary>
		/// Indicates the desire of the component to abort the current operation. The current
		/// operation may check the value of this property to determine if it should abort.
		/// </summary>
		public Boolean AbortCurrent {
			// The native value is an int. Zero maps to false and any nonzero value maps to true,
			// and every Boolean getter in this class uses the same rule.
			get { return (0 != CkZipU_getAbortCurrentW(m_pObj)); }
			// Booleans cross the boundary as the ints 1 and 0, because the native setters take an
			// int and not a marshalled bool.
			set { CkZipU_putAbortCurrentW(m_pObj,((value == true)?1:0)); }
		}

		/// <summary>
		/// The directory from which AppendFiles and AppendOneFileOrDir resolve relative paths.
		/// </summary>
		public string AppendFromDir {
			// The native getter returns a pointer to a UTF-16 string, and ckFromUni converts it
			// into a managed string. Every string property getter and GetDirectoryAsXML use this
			// path.
			get { return ckFromUni(CkZipU_appendFromDirW(m_pObj)); }
			// Managed strings are passed as UTF-16 because every import is declared with
			// CharSet.Unicode.
			set { CkZipU_putAppendFromDirW(m_pObj,value); }
		}

		/// <summary>
		/// Indicates case sensitive ZIP entry file/dir name matching when extracting.
		/// </summary>
		public Boolean CaseSensitive {
			get { return (0 != CkZipU_getCaseSensitiveW(m_pObj)); }
			set { CkZipU_putCaseSensitiveW(m_pObj,((value == true)?1:0)); }
		}

		/// <summary>
		/// If TRUE, the archive attribute will be cleared on all the files being added to
		/// the zip. The file's archive attribute will only be cleared for the ones that
		/// are actually added.
		/// </summary>
		public Boolean ClearArchiveAttribute {
			get { return (0 != CkZipU_getClearArchiveAttributeW(m_pObj)); }
			set { CkZipU_putClearArchiveAttributeW(m_pObj,((value == true)?1:0)); }
		}

		/// <nodoc />
		public Boolean ClearReadOnlyAttr {
			get { return (0 != CkZipU_getClearReadOnlyAttrW(m_pObj)); }
			set { CkZipU_putClearReadOnlyAttrW(m_pObj,((value == true)?1:0)); }
		}

		/// <summary>
		/// Used for setting the comment of the .zip. Only takes effect when WriteZip is called.
		/// </summary>
		public string Comment {
			get { return ckFromUni(CkZipU_commentW(m_pObj)); }
			// The comment is stored on the object and is written into the archive only by
			// WriteZip.
			set { CkZipU_putCommentW(m_pObj,value); }
		}

		/// <summary>
		/// When set, logging of subsequent method calls is appended to this file. Set it
		/// to an empty string (or null) so that further logging is not saved.
		/// </summary>
		public string DebugLogFilePath {
			get { return ckFromUni(CkZipU_debugLogFilePathW(m_pObj)); }
			set { CkZipU_putDebugLogFilePathW(m_pObj,value); }
		}

		/// <summary>
		/// The password used for decrypting encrypted entries.
		/// </summary>
		public string DecryptPassword {
			get { return ckFromUni(CkZipU_decryptPasswordW(m_pObj)); }
			// DecryptPassword is used when reading entries. EncryptPassword is used when writing,
			// so the two can differ.
			set { CkZipU_putDecryptPasswordW(m_pObj,value); }
		}

		/// <summary>
		/// If true, paths within the zip are discarded when extracting.
		/// </summary>
		public Boolean DiscardPaths {
			get { return (0 != CkZipU_getDiscardPathsW(m_pObj)); }
			set { CkZipU_putDiscardPathsW(m_pObj,((value == true)?1:0)); }
		}

		/// <summary>
		/// The kind of encryption used when writing the zip.
		/// </summary>
		public int Encryption {
			get { return CkZipU_getEncryptionW(m_pObj); }
			// The integer is passed through without any range check here, so invalid values are
			// rejected or interpreted only by the native engine.
			set { CkZipU_putEncryptionW(m_pObj,value); }
		}

		/// <summary>
		/// The key length in bits used when AES encryption is selected.
		/// </summary>
		public int EncryptKeyLength {
			get { return CkZipU_getEncryptKeyLengthW(m_pObj); }
			// The key length is in bits and matters only when AES encryption is selected. It is
			// passed through without validation.
			set { CkZipU_putEncryptKeyLengthW(m_pObj,value); }
		}

		/// <summary>
		/// Set this property to your password for encrypting the zip.
		/// </summary>
		public string EncryptPassword {
			get { return ckFromUni(CkZipU_encryptPasswordW(m_pObj)); }
			set { CkZipU_putEncryptPasswordW(m_pObj,value); }
		}

		/// <summary>
		/// The number of file entries in the zip.
		/// </summary>
		public int FileCount {
			// Read-only. FileCount counts file entries, while NumEntries counts all entries, so
			// the two can differ.
			get { return CkZipU_getFileCountW(m_pObj); }
		}

		/// <summary>
		/// The path of the .zip file, such as the one opened in a call to OpenZip.
		/// </summary>
		public string FileName {
			get { return ckFromUni(CkZipU_fileNameW(m_pObj)); }
			set { CkZipU_putFileNameW(m_pObj,value); }
		}

		/// <summary>
		/// This flag is set when the ZIP format contains errors.
		/// </summary>
		public Boolean HasZipFormatErrors {
			// Read-only, and set by the native engine while it reads an archive.
			get { return (0 != CkZipU_getHasZipFormatErrorsW(m_pObj)); }
		}

		/// <summary>
		/// The heartbeat callback frequency in milliseconds.
		/// </summary>
		public int HeartbeatMs {
			get { return CkZipU_getHeartbeatMsW(m_pObj); }
			// The value is in milliseconds and is passed through unchecked.
			set { CkZipU_putHeartbeatMsW(m_pObj,value); }
		}

		/// <summary>
		/// Indicates whether access denied errors are ignored.
		/// </summary>
		public Boolean IgnoreAccessDenied {
			get { return (0 != CkZipU_getIgnoreAccessDeniedW(m_pObj)); }
			set { CkZipU_putIgnoreAccessDeniedW(m_pObj,((value == true)?1:0)); }
		}

		/// <summary>
		/// The log of the last method call in HTML format.
		/// </summary>
		public string LastErrorHtml {
			get { return ckFromUni(CkZipU_lastErrorHtmlW(m_pObj)); }
		}

		/// <summary>
		/// The log of the last method call in plain text format.
		/// </summary>
		public string LastErrorText {
			get { return ckFromUni(CkZipU_lastErrorTextW(m_pObj)); }
		}

		/// <summary>
		/// The log of the last method call in XML format.
		/// </summary>
		public string LastErrorXml {
			get { return ckFromUni(CkZipU_lastErrorXmlW(m_pObj)); }
		}

		/// <summary>
		/// Indicates the success or failure of the most recent method call.
		/// </summary>
		public Boolean LastMethodSuccess {
			get { return (0 != CkZipU_getLastMethodSuccessW(m_pObj)); }
			// The setter overwrites the status that the native engine recorded for the previous
			// call.
			set { CkZipU_putLastMethodSuccessW(m_pObj,((value == true)?1:0)); }
		}

		/// <summary>
		/// The total number of entries in the zip.
		/// </summary>
		public int NumEntries {
			// Read-only. Valid indexes for GetEntryByIndex run from 0 to NumEntries - 1.
			get { return CkZipU_getNumEntriesW(m_pObj); }
		}

		/// <summary>
		/// The OEM code page used for entry names.
		/// </summary>
		public int OemCodePage {
			get { return CkZipU_getOemCodePageW(m_pObj); }
			set { CkZipU_putOemCodePageW(m_pObj,value); }
		}

		/// <summary>
		/// Indicates whether to overwrite existing files on extract/unzip.
		/// </summary>
		public Boolean OverwriteExisting {
			get { return (0 != CkZipU_getOverwriteExistingW(m_pObj)); }
			set { CkZipU_putOverwriteExistingW(m_pObj,((value == true)?1:0)); }
		}

		/// <summary>
		/// If TRUE, the zip entries are password-protected.
		/// </summary>
		public Boolean PasswordProtect {
			get { return (0 != CkZipU_getPasswordProtectW(m_pObj)); }
			set { CkZipU_putPasswordProtectW(m_pObj,((value == true)?1:0)); }
		}

		/// <summary>
		/// A path prefix applied to entry paths.
		/// </summary>
		public string PathPrefix {
			get { return ckFromUni(CkZipU_pathPrefixW(m_pObj)); }
			set { CkZipU_putPathPrefixW(m_pObj,value); }
		}

		/// <summary>
		/// Controls the granularity of the PercentDone callback.
		/// </summary>
		public int PercentDoneScale {
			get { return CkZipU_getPercentDoneScaleW(m_pObj); }
			// The value is passed through unchanged, and it scales the pctDone values delivered to
			// the PercentDone callback.
			set { CkZipU_putPercentDoneScaleW(m_pObj,value); }
		}

		/// <summary>
		/// The character encoding of the password used for password protection.
		/// </summary>
		public string PwdProtCharset {
			get { return ckFromUni(CkZipU_pwdProtCharsetW(m_pObj)); }
			set { CkZipU_putPwdProtCharsetW(m_pObj,value); }
		}

		/// <summary>
		/// The directory used to hold temporary files.
		/// </summary>
		public string TempDir {
			get { return ckFromUni(CkZipU_tempDirW(m_pObj)); }
			set { CkZipU_putTempDirW(m_pObj,value); }
		}

		/// <summary>
		/// If true, text files are converted to local line endings when extracting.
		/// </summary>
		public Boolean TextFlag {
			get { return (0 != CkZipU_getTextFlagW(m_pObj)); }
			set { CkZipU_putTextFlagW(m_pObj,((value == true)?1:0)); }
		}

		/// <summary>
		/// If True, enables verbose logging for debugging purposes.
		/// </summary>
		public Boolean VerboseLogging {
			get { return (0 != CkZipU_getVerboseLoggingW(m_pObj)); }
			set { CkZipU_putVerboseLoggingW(m_pObj,((value == true)?1:0)); }
		}

		/// <summary>
		/// Version of the component/library.
		/// </summary>
		public string Version {
			get { return ckFromUni(CkZipU_versionW(m_pObj)); }
		}

		/// <summary>
		/// Indicates whether a .zipx archive is written.
		/// </summary>
		public Boolean Zipx {
			get { return (0 != CkZipU_getZipxW(m_pObj)); }
			set { CkZipU_putZipxW(m_pObj,((value == true)?1:0)); }
		}

		/// <summary>
		/// The default compression algorithm used when writing a .zipx archive.
		/// </summary>
		public string ZipxDefaultAlg {
			get { return ckFromUni(CkZipU_zipxDefaultAlgW(m_pObj)); }
			set { CkZipU_putZipxDefaultAlgW(m_pObj,value); }
		}

		/// <summary>
		/// Adds a file extension that when encountered will not be compressed. The extension
		/// should begin with a period.
		/// </summary>
		/// <param name="fileExtension">The file extension to add, such as ".mpg", ".rmv", ".WAV", etc.</param>
		public void AddNoCompressExtension(string fileExtension) {
			// The doc comment asks for a leading period, such as ".mpg", but nothing here enforces
			// it.
			CkZipU_AddNoCompressExtensionW(m_pObj, fileExtension);
		}

		/// <summary>
		/// Appends base64 encoded, already-compressed file data to the ZIP (the ZIP is loaded
		/// into memory). Returns a ZipEntry for the new entry, or null on failure.
		/// </summary>
		/// <param name="fileName">The name of the file within the ZIP (not the local filesystem file).</param>
		/// <param name="encodedCompressedData">The base64 encoded, compressed file data.</param>
		public ZipEntry AppendBase64(string fileName, string encodedCompressedData) {
			// A zero handle from the native engine means failure and becomes null. Otherwise the
			// new ZipEntry takes ownership of the returned handle, a pattern shared by every
			// method here that returns a ZipEntry.
			IntPtr retv = CkZipU_AppendBase64W(m_pObj, fileName, encodedCompressedData);
			if (retv == IntPtr.Zero) { return null; }
			return new ZipEntry(retv);
		}

		/// <summary>
		/// Appends a binary object directly into the ZIP. (Does not load a file from the local
		/// filesystem). Returns a ZipEntry for the new entry in the ZIP, or null on failure.
		/// </summary>
		/// <param name="pathInZip">Path inside the zip, such as "reports/monthly/report.pdf", or just a filename, such as "readme.txt".</param>
		/// <param name="byteData">The Binary Object that holds the data to be added to the .zip.</param>
		public ZipEntry AppendBd(string pathInZip, BinData byteData) {
			// A null BinData is passed as a zero handle rather than throwing, so the native engine
			// decides how to treat it. The same mapping is used for every wrapper-object argument
			// in this class.
			IntPtr retv = CkZipU_AppendBdW(m_pObj, pathInZip, (byteData == null) ? IntPtr.Zero : byteData.getImpl());
			if (retv == IntPtr.Zero) { return null; }
			return new ZipEntry(retv);
		}

		/// <summary>
		/// Appends already-compressed data to the ZIP (the ZIP is loaded into memory). Returns
		/// a ZipEntry for the new entry in the ZIP, or null on failure.
		/// </summary>
		/// <param name="filename">The name of the file within the ZIP (not the local filesystem file).</param>
		/// <param name="inData">Already-compressed data.</param>
		public ZipEntry AppendCompressed(string filename, byte[] inData) {
			// Managed bytes cannot be handed over directly. A native byte-data object is created
			// first and then filled with an unmanaged copy of inData.
			IntPtr inData_ck = newCkByteData();
			IntPtr inDataBuf = ckFromBytes(inData,inData_ck);
			// The native call must finish before the copy is freed, because inData_ck was built
			// over that unmanaged copy.
			IntPtr retv = CkZipU_AppendCompressedW(m_pObj, filename, inData_ck);
			// ckFromBytes can return zero, and only a nonzero buffer is freed. After this point
			// the buffer must not be used by the native side.
			if (inDataBuf != IntPtr.Zero) { Marshal.FreeHGlobal(inDataBuf); }
			// The native byte-data object is released on every path, whether the append succeeded
			// or not. Only the returned entry handle outlives this method.
			disposeCkByteData(inData_ck);
			if (retv == IntPtr.Zero) { return null; }
			return new ZipEntry(retv);
		}

		/// <summary>
		/// Appends data to the ZIP (the ZIP is loaded into memory). Returns a ZipEntry for
		/// the new entry in the ZIP, or null on failure.
		/// </summary>
		/// <param name="fileName">The name of the file within the ZIP (not the local filesystem file).</param>
		/// <param name="inData">The data.</param>
		public ZipEntry AppendData(string fileName, byte[] inData) {
			IntPtr inData_ck = newCkByteData();
			IntPtr inDataBuf = ckFromBytes(inData,inData_ck);
			// The same allocate, call, free and dispose order as AppendCompressed. The only
			// difference is that the data here is uncompressed.
			IntPtr retv = CkZipU_AppendDataW(m_pObj, fileName, inData_ck);
			if (inDataBuf != IntPtr.Zero) { Marshal.FreeHGlobal(inDataBuf); }
			disposeCkByteData(inData_ck);
			if (retv == IntPtr.Zero) { return null; }
			return new ZipEntry(retv);
		}

		/// <summary>
		/// Appends encoded data to the ZIP (the ZIP is loaded into memory). encoding is one
		/// of "base64","url","base64_url","quoted-printable","hex", or "Q". Returns a ZipEntry
		/// for the new entry in the ZIP, or null on failure.
		/// </summary>
		/// <param name="filename">The name of the file within the ZIP (not the local filesystem file).</param>
		/// <param name="encoding">Encoding name.</param>
		/// <param name="data">The encoded data that gets appended to .zip.</param>
		public ZipEntry AppendDataEncoded(string filename, string encoding, string data) {
			// encoding names how data is decoded before it is stored, for example "base64" or
			// "hex". An unknown name is left for the native engine to reject.
			IntPtr retv = CkZipU_AppendDataEncodedW(m_pObj, filename, encoding, data);
			if (retv == IntPtr.Zero) { return null; }
			return new ZipEntry(retv);
		}

		/// <summary>
		/// Appends the contents of a directory to the ZIP. The filePattern can specify a single
		/// filename, or contain the "*" and "?" wildcards characters. Returns TRUE on success,
		/// or FALSE on failure. Any directories or files matching an exclusion pattern (see
		/// SetExclusions) are not included.
		/// </summary>
		/// <param name="filePattern">The files to be appended.</param>
		/// <param name="recurse">Set to true if subdirectories should be recursed.</param>
		public Boolean AppendFiles(string filePattern, Boolean recurse) {
			// The native result is an int. Any nonzero value is reported as success.
			int retv = CkZipU_AppendFilesW(m_pObj, filePattern, ((recurse == true)?1:0));
			return (retv != 0);
		}

		/// <summary>
		/// Begins an asynchronous AppendFiles.
		/// </summary>
		/// <param name="filePattern">The files to be appended.</param>
		/// <param name="recurse">Set to true if subdirectories should be recursed.</param>
		public Task AppendFilesAsync(string filePattern, Boolean recurse) {
			// Nothing runs yet. The native engine returns a task handle, and zero means the task
			// could not be created and becomes null. Every *Async method in this class follows
			// this pattern.
			IntPtr retv = CkZipU_AppendFilesAsyncW(m_pObj, filePattern, ((recurse == true)?1:0));
			if (retv == IntPtr.Zero) { return null; }
			return new Task(retv);
		}

		/// <summary>
		/// Same as AppendFiles, but with added arguments for a few misc. options.
		/// </summary>
		/// <param name="filePattern">The files to be appended.</param>
		/// <param name="recurse">Set to true if subdirectories should be recursed.</param>
		/// <param name="saveExtraPath">If false, all relative directory path information is excluded. If true, relative directory
		/// information is included.</param>
		/// <param name="archiveOnly">If true, only files with the archive attribute are added.</param>
		/// <param name="includeHidden">If true, hidden files and directories are added.</param>
		/// <param name="includeSystem">If true, system files are added.</param>
		public Boolean AppendFilesEx(string filePattern, Boolean recurse, Boolean saveExtraPath, Boolean archiveOnly, Boolean includeHidden, Boolean includeSystem) {
			// The five Boolean options are each converted to 1 or 0, in the order the native
			// signature expects. Reordering these arguments would silently swap the options.
			int retv = CkZipU_AppendFilesExW(m_pObj, filePattern, ((recurse == true)?1:0), ((saveExtraPath == true)?1:0), ((archiveOnly == true)?1:0), ((includeHidden == true)?1:0), ((includeSystem == true)?1:0));
			return (retv != 0);
		}

		/// <summary>
		/// Begins an asynchronous call to AppendFilesEx.
		/// </summary>
		/// <param name="filePattern">The files to be appended.</param>
		/// <param name="recurse">Set to true if subdirectories should be recursed.</param>
		/// <param name="saveExtraPath">If false, all relative directory path information is excluded. If true, relative directory
		/// information is included.</param>
		/// <param name="archiveOnly">If true, only files with the archive attribute are added.</param>
		/// <param name="includeHidden">If true, hidden files and directories are added.</param>
		/// <param name="includeSystem">If true, system files are added.</param>
		public Task AppendFilesExAsync(string filePattern, Boolean recurse, Boolean saveExtraPath, Boolean archiveOnly, Boolean includeHidden, Boolean includeSystem) {
			IntPtr retv = CkZipU_AppendFilesExAsyncW(m_pObj, filePattern, ((recurse == true)?1:0), ((saveExtraPath == true)?1:0), ((archiveOnly == true)?1:0), ((includeHidden == true)?1:0), ((includeSystem == true)?1:0));
			if (retv == IntPtr.Zero) { return null; }
			return new Task(retv);
		}

		/// <summary>
		/// Appends hex encoded, already-compressed file data to the ZIP (the ZIP is loaded
		/// into memory). Returns a ZipEntry for the new entry, or null on failure.
		/// </summary>
		/// <param name="fileName">The name of the file within the ZIP (not the local filesystem file).</param>
		/// <param name="encodedCompressedData">The hex encoded, compressed file data.</param>
		public ZipEntry AppendHex(string fileName, string encodedCompressedData) {
			IntPtr retv = CkZipU_AppendHexW(m_pObj, fileName, encodedCompressedData);
			if (retv == IntPtr.Zero) { return null; }
			return new ZipEntry(retv);
		}

		/// <summary>
		/// Appends a list of files to the ZIP. The filename patterns can specify a single
		/// filename, or contain the "*" and "?" wildcards characters. Returns TRUE on success,
		/// or FALSE on failure. Any directories or files matching an exclusion pattern (see
		/// SetExclusions) are not included.
		/// </summary>
		/// <param name="fileSpecs">The file patterns specifying the files to append to the .zip.</param>
		/// <param name="recurse">Set to true if subdirectories should be recursed.</param>
		public Boolean AppendMultiple(StringArray fileSpecs, Boolean recurse) {
			// A null StringArray becomes a zero handle. The native engine then receives no
			// patterns instead of an exception being raised here.
			int retv = CkZipU_AppendMultipleW(m_pObj, (fileSpecs == null) ? IntPtr.Zero : fileSpecs.getImpl(), ((recurse == true)?1:0));
			return (retv != 0);
		}

		/// <summary>
		/// Begins an asynchronous call to AppendMultiple.
		/// </summary>
		/// <param name="fileSpecs">The file patterns specifying the files to append to the .zip.</param>
		/// <param name="recurse">Set to true if subdirectories should be recursed.</param>
		public Task AppendMultipleAsync(StringArray fileSpecs, Boolean recurse) {
			IntPtr retv = CkZipU_AppendMultipleAsyncW(m_pObj, (fileSpecs == null) ? IntPtr.Zero : fileSpecs.getImpl(), ((recurse == true)?1:0));
			if (retv == IntPtr.Zero) { return null; }
			return new Task(retv);
		}

		/// <summary>
		/// Appends a new ZipEntry to the ZIP. Returns the ZipEntry object on success, or null
		/// on failure. The file does not have to exist on disk.
		/// </summary>
		/// <param name="fileName">File name.</param>
		public ZipEntry AppendNew(string fileName) {
			IntPtr retv = CkZipU_AppendNewW(m_pObj, fileName);
			if (retv == IntPtr.Zero) { return null; }
			return new ZipEntry(retv);
		}

		/// <summary>
		/// Appends a new directory entry to the .zip. The dirName should end in "/". Returns
		/// the new ZipEntry object on success, or null on failure.
		/// </summary>
		/// <param name="dirName">Directory name.</param>
		public ZipEntry AppendNewDir(string dirName) {
			// The doc comment expects dirName to end in "/", but nothing here adds or checks the
			// slash.
			IntPtr retv = CkZipU_AppendNewDirW(m_pObj, dirName);
			if (retv == IntPtr.Zero) { return null; }
			return new ZipEntry(retv);
		}

		/// <summary>
		/// Adds a file or directory to the end of the ZIP. Returns TRUE on success, or FALSE
		/// on failure.
		/// </summary>
		/// <param name="fileOrDirPath">The file or directory path to be appended.</param>
		/// <param name="saveExtraPath">If false, all relative directory path information is excluded. If true, relative directory
		/// path information is included.</param>
		public Boolean AppendOneFileOrDir(string fileOrDirPath, Boolean saveExtraPath) {
			int retv = CkZipU_AppendOneFileOrDirW(m_pObj, fileOrDirPath, ((saveExtraPath == true)?1:0));
			return (retv != 0);
		}

		/// <summary>
		/// Begins an asynchronous call to AppendOneFileOrDir.
		/// </summary>
		/// <param name="fileOrDirPath">The file or directory path to be appended.</param>
		/// <param name="saveExtraPath">If false, all relative directory path information is excluded. If true, relative directory
		/// path information is included.</param>
		public Task AppendOneFileOrDirAsync(string fileOrDirPath, Boolean saveExtraPath) {
			IntPtr retv = CkZipU_AppendOneFileOrDirAsyncW(m_pObj, fileOrDirPath, ((saveExtraPath == true)?1:0));
			if (retv == IntPtr.Zero) { return null; }
			return new Task(retv);
		}

		/// <summary>
		/// Appends textData to the zip under internalZipFilepath (the path within the .zip).
		/// Returns a ZipEntry for the new entry in the ZIP, or null on failure.
		/// </summary>
		/// <param name="internalZipFilepath">The internal path inside the .zip (this can be a simple filename, or a relative path).</param>
		/// <param name="textData">The text data to be appended to the .zip.</param>
		public ZipEntry AppendString(string internalZipFilepath, string textData) {
			IntPtr retv = CkZipU_AppendStringW(m_pObj, internalZipFilepath, textData);
			if (retv == IntPtr.Zero) { return null; }
			return new ZipEntry(retv);
		}

		/// <summary>
		/// Same as AppendString, except takes an additional argument for the character encoding.
		/// </summary>
		/// <param name="internalZipFilepath">The internal path inside the .zip (this can be a simple filename, or a relative path).</param>
		/// <param name="textData">The text data to be appended.</param>
		/// <param name="charset">The character encoding, such as "ANSI", "Windows-1252", "unicode", "utf-8".</param>
		public ZipEntry AppendString2(string internalZipFilepath, string textData, string charset) {
			IntPtr retv = CkZipU_AppendString2W(m_pObj, internalZipFilepath, textData, charset);
			if (retv == IntPtr.Zero) { return null; }
			return new ZipEntry(retv);
		}

		/// <summary>
		/// Appends the contents of another .zip file into this one.
		/// </summary>
		/// <param name="zipFileName">The .zip file to be appended.</param>
		public Boolean AppendZip(string zipFileName) {
			// Returns false on failure. The details are then available in LastErrorText.
			int retv = CkZipU_AppendZipW(m_pObj, zipFileName);
			return (retv != 0);
		}

		/// <summary>
		/// Closes the open .zip.
		/// </summary>
		public void CloseZip() {
			// There is no return value, so failures can be seen only through LastMethodSuccess or
			// the error logs.
			CkZipU_CloseZipW(m_pObj);
		}

		/// <summary>
		/// Deletes an entry from the Zip. Returns true on success.
		/// </summary>
		/// <param name="entry">The ZipEntry to be deleted. Typically this ZipEntry object is obtained via a call to one of
		/// the following methods: FirstEntry, FirstMatchingEntry, GetEntryByIndex, GetEntryByName,
		/// GetEntryByID.</param>
		public Boolean DeleteEntry(ZipEntry entry) {
			// The entry is identified by its native handle. A null entry is passed as zero, and
			// the native engine returns false for it.
			int retv = CkZipU_DeleteEntryW(m_pObj, (entry == null) ? IntPtr.Zero : entry.getImpl());
			return (retv != 0);
		}

		/// <summary>
		/// Excludes a directory name when appending files.
		/// </summary>
		/// <param name="dirName">The directory name to be excluded.</param>
		public void ExcludeDir(string dirName) {
			CkZipU_ExcludeDirW(m_pObj, dirName);
		}

		/// <summary>
		/// Extracts all files/directories from the open .zip into a directory.
		/// </summary>
		/// <param name="dirPath">The target unzip directory.</param>
		public Boolean Extract(string dirPath) {
			int retv = CkZipU_ExtractW(m_pObj, dirPath);
			return (retv != 0);
		}

		/// <summary>
		/// Begins an asynchronous extract of all files/directories from the open .zip into
		/// a directory.
		/// </summary>
		/// <param name="dirPath">The target unzip directory.</param>
		public Task ExtractAsync(string dirPath) {
			IntPtr retv = CkZipU_ExtractAsyncW(m_pObj, dirPath);
			if (retv == IntPtr.Zero) { return null; }
			return new Task(retv);
		}

		/// <summary>
		/// Deprecated... Use UnzipInto instead.
		/// </summary>
		/// <param name="dirPath">The target unzip directory.</param>
		public Boolean ExtractInto(string dirPath) {
			int retv = CkZipU_ExtractIntoW(m_pObj, dirPath);
			return (retv != 0);
		}

		/// <summary>
		/// Extracts all files/directories that match a pattern from the open .zip into a
		/// directory.
		/// </summary>
		/// <param name="dirPath">The target unzip directory.</param>
		/// <param name="pattern">The pattern used for unzipping (multiple patterns can be separated by a semicolon).</param>
		public Boolean ExtractMatching(string dirPath, string pattern) {
			int retv = CkZipU_ExtractMatchingW(m_pObj, dirPath, pattern);
			return (retv != 0);
		}

		/// <summary>
		/// Deprecated... Use UnzipNewer instead.
		/// </summary>
		/// <param name="dirPath">The target unzip directory.</param>
		public Boolean ExtractNewer(string dirPath) {
			int retv = CkZipU_ExtractNewerW(m_pObj, dirPath);
			return (retv != 0);
		}

		/// <summary>
		/// Extracts one file/directory from the open .zip into a directory.
		/// </summary>
		/// <param name="entry">The ZipEntry to be extracted.</param>
		/// <param name="dirPath">The target unzip directory.</param>
		public Boolean ExtractOne(ZipEntry entry, string dirPath) {
			// Extracts only the one entry whose handle is passed. A null entry becomes a zero
			// handle.
			int retv = CkZipU_ExtractOneW(m_pObj, (entry == null) ? IntPtr.Zero : entry.getImpl(), dirPath);
			return (retv != 0);
		}

		/// <summary>
		/// Returns the first entry in the zip, or null on failure or if the .zip is empty.
		/// </summary>
		public ZipEntry FirstEntry() {
			// Null covers both an empty archive and a failure. Check LastMethodSuccess to tell the
			// two apart.
			IntPtr retv = CkZipU_FirstEntryW(m_pObj);
			if (retv == IntPtr.Zero) { return null; }
			return new ZipEntry(retv);
		}

		/// <summary>
		/// Returns the first entry matching the pattern, or null if none of the entries match.
		/// </summary>
		/// <param name="pattern">The pattern used for matching zip entries (file paths and/or directory paths).</param>
		public ZipEntry FirstMatchingEntry(string pattern) {
			// Null means no entry matched the pattern, or the call failed.
			IntPtr retv = CkZipU_FirstMatchingEntryW(m_pObj, pattern);
			if (retv == IntPtr.Zero) { return null; }
			return new ZipEntry(retv);
		}

		/// <summary>
		/// Returns the contents of the ZIP as an XML document.
		/// </summary>
		public string GetDirectoryAsXML() {
			IntPtr retv = CkZipU_getDirectoryAsXMLW(m_pObj);
			return ckFromUni(retv);
		}

		/// <summary>
		/// Returns a ZIP entry based on entryID, or null on failure.
		/// </summary>
		/// <param name="entryID">The entry ID.</param>
		public ZipEntry GetEntryByID(int entryID) {
			// The lookup uses an entry ID, not a position. IDs can stay the same when entries are
			// inserted or deleted, while indexes can shift.
			IntPtr retv = CkZipU_GetEntryByIDW(m_pObj, entryID);
			if (retv == IntPtr.Zero) { return null; }
			return new ZipEntry(retv);
		}

		/// <summary>
		/// Gets the entry within the zip given the index. The number of entries in the .zip
		/// is given by NumEntries.
		/// </summary>
		/// <param name="index">The 0-based index of the entry.</param>
		public ZipEntry GetEntryByIndex(int index) {
			// An index outside 0 to NumEntries - 1 produces a zero handle, which becomes null.
			IntPtr retv = CkZipU_GetEntryByIndexW(m_pObj, index);
			if (retv == IntPtr.Zero) { return null; }
			return new ZipEntry(retv);
		}

		/// <summary>
		/// GetEntryByName returns an explicit entry, by the entry name.
		/// </summary>
		/// <param name="entryName">The name of the entry, such as "docs/help.txt".</param>
		public ZipEntry GetEntryByName(string entryName) {
			IntPtr retv = CkZipU_GetEntryByNameW(m_pObj, entryName);
			if (retv == IntPtr.Zero) { return null; }
			return new ZipEntry(retv);
		}

		/// <summary>
		/// Returns a string array of all exclusion patterns that have been previously set.
		/// </summary>
		public StringArray GetExclusions() {
			IntPtr retv = CkZipU_GetExclusionsW(m_pObj);
			if (retv == IntPtr.Zero) { return null; }
			return new StringArray(retv);
		}

		/// <summary>
		/// Inserts a new entry before the beforeIndex. Returns the ZipEntry on success, or
		/// null on failure.
		/// </summary>
		/// <param name="fileName">File name.</param>
		/// <param name="beforeIndex">The index in the zip where the new entry should be placed.</param>
		public ZipEntry InsertNew(string fileName, int beforeIndex) {
			// beforeIndex is passed unchecked. How an index outside the current range is handled
			// is left to the native engine.
			IntPtr retv = CkZipU_InsertNewW(m_pObj, fileName, beforeIndex);
			if (retv == IntPtr.Zero) { return null; }
			return new ZipEntry(retv);
		}

		/// <summary>
		/// Indicates whether the extension is currently in the list of extensions to not be
		/// compressed.
		/// </summary>
		/// <param name="fileExtension">The file extension.</param>
		public Boolean IsNoCompressExtension(string fileExtension) {
			int retv = CkZipU_IsNoCompressExtensionW(m_pObj, fileExtension);
			return (retv != 0);
		}

		/// <summary>
		/// Verifies if the Zip is password protected. Returns TRUE if password protected,
		/// FALSE if not.
		/// </summary>
		public Boolean IsPasswordProtected(string zipFilename) {
			// This inspects the named file, not the archive currently open in this object.
			int retv = CkZipU_IsPasswordProtectedW(m_pObj, zipFilename);
			return (retv != 0);
		}

		/// <summary>
		/// Indicates whether the component has been successfully unlocked.
		/// </summary>
		public Boolean IsUnlocked() {
			int retv = CkZipU_IsUnlockedW(m_pObj);
			return (retv != 0);
		}

		/// <summary>
		/// Loads the caller of a background task. Called internally, not typically by the
		/// application.
		/// </summary>
		public Boolean LoadTaskCaller(Task task) {
			// A null task becomes a zero handle.
			int retv = CkZipU_LoadTaskCallerW(m_pObj, (task == null) ? IntPtr.Zero : task.getImpl());
			return (retv != 0);
		}

		/// <summary>
		/// Creates a new zip in memory and sets the FileName property. No file is created
		/// until WriteZip (or WriteZipAndClose) is called.
		/// </summary>
		/// <param name="zipFilePath">Path of the .zip file.</param>
		public Boolean NewZip(string zipFilePath) {
			// Only the in-memory state and FileName change here. Nothing reaches disk until
			// WriteZip or WriteZipAndClose.
			int retv = CkZipU_NewZipW(m_pObj, zipFilePath);
			return (retv != 0);
		}

		/// <summary>
		/// Opens a .zip loaded into the BinData. Returns true on success, false on failure.
		/// </summary>
		/// <param name="binData">The Binary Object holding the .zip data.</param>
		public Boolean OpenBd(BinData binData) {
			int retv = CkZipU_OpenBdW(m_pObj, (binData == null) ? IntPtr.Zero : binData.getImpl());
			return (retv != 0);
		}

		/// <summary>
		/// Opens an archive from data in memory. Returns true for success.
		/// </summary>
		/// <param name="byteData">A .zip archive loaded into memory.</param>
		public Boolean OpenFromByteData(byte[] byteData) {
			IntPtr byteData_ck = newCkByteData();
			// Same buffer lifetime as AppendCompressed: copy in, call, free the unmanaged buffer,
			// then dispose the byte-data object.
			IntPtr byteDataBuf = ckFromBytes(byteData,byteData_ck);
			int retv = CkZipU_OpenFromByteDataW(m_pObj, byteData_ck);
			if (byteDataBuf != IntPtr.Zero) { Marshal.FreeHGlobal(byteDataBuf); }
			disposeCkByteData(byteData_ck);
			return (retv != 0);
		}

		/// <summary>
		/// Opens an archive from data in memory. Returns true for success.
		/// </summary>
		/// <param name="inData">A .zip archive loaded into memory.</param>
		public Boolean OpenFromMemory(byte[] inData) {
			IntPtr inData_ck = newCkByteData();
			// Same marshalling sequence as OpenFromByteData. The native entry point is
			// CkZipU_OpenFromMemoryW.
			IntPtr inDataBuf = ckFromBytes(inData,inData_ck);
			int retv = CkZipU_OpenFromMemoryW(m_pObj, inData_ck);
			if (inDataBuf != IntPtr.Zero) { Marshal.FreeHGlobal(inDataBuf); }
			disposeCkByteData(inData_ck);
			return (retv != 0);
		}

		/// <summary>
		/// Opens a .zip file. Returns TRUE for success, FALSE for failure.
		/// </summary>
		/// <param name="zipPath">The path of the .zip to open.</param>
		public Boolean OpenZip(string zipPath) {
			int retv = CkZipU_OpenZipW(m_pObj, zipPath);
			return (retv != 0);
		}

		/// <summary>
		/// Begins an asynchronous call to OpenZip and returns immediately.
		/// </summary>
		/// <param name="zipPath">The path of the .zip to open.</param>
		public Task OpenZipAsync(string zipPath) {
			IntPtr retv = CkZipU_OpenZipAsyncW(m_pObj, zipPath);
			if (retv == IntPtr.Zero) { return null; }
			return new Task(retv);
		}

		/// <summary>
		/// QuickAppend is a shortcut for appending the contents of one .zip file to another.
		/// </summary>
		/// <param name="ZipFileName">Name of the zip to be appended.</param>
		public Boolean QuickAppend(string ZipFileName) {
			int retv = CkZipU_QuickAppendW(m_pObj, ZipFileName);
			return (retv != 0);
		}

		/// <summary>
		/// Begins an asynchronous call to QuickAppend.
		/// </summary>
		/// <param name="ZipFileName">Name of the zip to be appended.</param>
		public Task QuickAppendAsync(string ZipFileName) {
			IntPtr retv = CkZipU_QuickAppendAsyncW(m_pObj, ZipFileName);
			if (retv == IntPtr.Zero) { return null; }
			return new Task(retv);
		}

		/// <summary>
		/// Removes an extension from the list of extensions to not be compressed.
		/// </summary>
		/// <param name="fileExtension">The file extension to remove.</param>
		public void RemoveNoCompressExtension(string fileExtension) {
			CkZipU_RemoveNoCompressExtensionW(m_pObj, fileExtension);
		}

		/// <summary>
		/// Called to save the last-error information to a file.
		/// </summary>
		/// <param name="path">The file path of where to save the XML containing the last-error information.</param>
		public Boolean SaveLastError(string path) {
			int retv = CkZipU_SaveLastErrorW(m_pObj, path);
			return (retv != 0);
		}

		/// <summary>
		/// Sets the level of compression from 0 to 9. No compression = 0. Best compression
		/// = 9.
		/// </summary>
		/// <param name="level">The compression level (0 to 9)</param>
		public void SetCompressionLevel(int level) {
			// The documented range is 0 to 9. No clamping happens here, so out-of-range values
			// reach the native engine unchanged.
			CkZipU_SetCompressionLevelW(m_pObj, level);
		}

		/// <summary>
		/// Sets multiple zip exclusion patterns at once.
		/// </summary>
		/// <param name="excludePatterns">The exclusion patterns.</param>
		public void SetExclusions(StringArray excludePatterns) {
			// Sets all exclusion patterns in one call. A null array becomes a zero handle.
			CkZipU_SetExclusionsW(m_pObj, (excludePatterns == null) ? IntPtr.Zero : excludePatterns.getImpl());
		}

		/// <summary>
		/// Sets the ZIP password.
		/// </summary>
		/// <param name="password">The password.</param>
		public void SetPassword(string password) {
			CkZipU_SetPasswordW(m_pObj, password);
		}

		/// <summary>
		/// Unlocks the component allowing for the full functionality to be used.
		/// </summary>
		/// <param name="regCode">The unlock code.</param>
		public Boolean UnlockComponent(string regCode) {
			int retv = CkZipU_UnlockComponentW(m_pObj, regCode);
			return (retv != 0);
		}

		/// <summary>
		/// Unzips all files and directories.
		/// </summary>
		/// <param name="dirPath">The target unzip directory.</param>
		public int Unzip(string dirPath) {
			// Returns the native int unchanged rather than mapping it to a Boolean the way most
			// methods here do. The same holds for UnzipInto, UnzipMatching, UnzipMatchingInto and
			// UnzipNewer.
			return CkZipU_UnzipW(m_pObj, dirPath);
		}

		/// <summary>
		/// Begins an asynchronous Unzip.
		/// </summary>
		/// <param name="dirPath">The target unzip directory.</param>
		public Task UnzipAsync(string dirPath) {
			IntPtr retv = CkZipU_UnzipAsyncW(m_pObj, dirPath);
			if (retv == IntPtr.Zero) { return null; }
			return new Task(retv);
		}

		/// <summary>
		/// Unzips all files and directories directly into dirPath.
		/// </summary>
		/// <param name="dirPath">The target directory to contain the unzipped files/directories.</param>
		public int UnzipInto(string dirPath) {
			return CkZipU_UnzipIntoW(m_pObj, dirPath);
		}

		/// <summary>
		/// Begins an asynchronous UnzipInto.
		/// </summary>
		/// <param name="dirPath">The target directory to contain the unzipped files/directories.</param>
		public Task UnzipIntoAsync(string dirPath) {
			IntPtr retv = CkZipU_UnzipIntoAsyncW(m_pObj, dirPath);
			if (retv == IntPtr.Zero) { return null; }
			return new Task(retv);
		}

		/// <summary>
		/// Unzips all matching files and directories.
		/// </summary>
		/// <param name="dirPath">The target unzip directory.</param>
		/// <param name="pattern">The pattern used for unzipping (multiple patterns can be separated by a semicolon).</param>
		/// <param name="verbose">If True, unzip progress is logged.</param>
		public int UnzipMatching(string dirPath, string pattern, Boolean verbose) {
			// verbose is converted to 1 or 0. The pattern may hold several patterns separated by
			// semicolons.
			return CkZipU_UnzipMatchingW(m_pObj, dirPath, pattern, ((verbose == true)?1:0));
		}

		/// <summary>
		/// Begins an asynchronous UnzipMatching.
		/// </summary>
		/// <param name="dirPath">The target unzip directory.</param>
		/// <param name="pattern">The pattern used for unzipping (multiple patterns can be separated by a semicolon).</param>
		/// <param name="verbose">If True, unzip progress is logged.</param>
		public Task UnzipMatchingAsync(string dirPath, string pattern, Boolean verbose) {
			IntPtr retv = CkZipU_UnzipMatchingAsyncW(m_pObj, dirPath, pattern, ((verbose == true)?1:0));
			if (retv == IntPtr.Zero) { return null; }
			return new Task(retv);
		}

		/// <summary>
		/// Same as UnzipMatching, except the matching files/directories are written directly
		/// into dirPath.
		/// </summary>
		/// <param name="dirPath">The target unzip directory.</param>
		/// <param name="pattern">The pattern used for unzipping (multiple patterns can be separated by a semicolon).</param>
		/// <param name="verbose">If True, unzip progress is logged.</param>
		public int UnzipMatchingInto(string dirPath, string pattern, Boolean verbose) {
			return CkZipU_UnzipMatchingIntoW(m_pObj, dirPath, pattern, ((verbose == true)?1:0));
		}

		/// <summary>
		/// Begins an asynchronous UnzipMatchingInto.
		/// </summary>
		/// <param name="dirPath">The target unzip directory.</param>
		/// <param name="pattern">The pattern used for unzipping (multiple patterns can be separated by a semicolon).</param>
		/// <param name="verbose">If True, unzip progress is logged.</param>
		public Task UnzipMatchingIntoAsync(string dirPath, string pattern, Boolean verbose) {
			IntPtr retv = CkZipU_UnzipMatchingIntoAsyncW(m_pObj, dirPath, pattern, ((verbose == true)?1:0));
			if (retv == IntPtr.Zero) { return null; }
			return new Task(retv);
		}

		/// <summary>
		/// Unzips the files and directories that have been modified at a time later than the
		/// target files and directories.
		/// </summary>
		/// <param name="dirPath">The target unzip directory.</param>
		public int UnzipNewer(string dirPath) {
			// Which entries are extracted depends on comparing modification times with the files
			// already in dirPath.
			return CkZipU_UnzipNewerW(m_pObj, dirPath);
		}

		/// <summary>
		/// Begins an asynchronous UnzipNewer.
		/// </summary>
		/// <param name="dirPath">The target unzip directory.</param>
		public Task UnzipNewerAsync(string dirPath) {
			IntPtr retv = CkZipU_UnzipNewerAsyncW(m_pObj, dirPath);
			if (retv == IntPtr.Zero) { return null; }
			return new Task(retv);
		}

		/// <summary>
		/// Verifies that the password is correct.
		/// </summary>
		public Boolean VerifyPassword() {
			int retv = CkZipU_VerifyPasswordW(m_pObj);
			return (retv != 0);
		}

		/// <summary>
		/// Writes a zip into a BinData.
		/// </summary>
		/// <param name="binData">The Binary Object that will be loaded with the .zip data.</param>
		public Boolean WriteBd(BinData binData) {
			// The archive bytes are written into the caller's BinData. A null BinData becomes a
			// zero handle.
			int retv = CkZipU_WriteBdW(m_pObj, (binData == null) ? IntPtr.Zero : binData.getImpl());
			return (retv != 0);
		}

		/// <summary>
		/// Begins an asynchronous call to WriteBd.
		/// </summary>
		/// <param name="binData">The Binary Object that will be loaded with the .zip data.</param>
		public Task WriteBdAsync(BinData binData) {
			IntPtr retv = CkZipU_WriteBdAsyncW(m_pObj, (binData == null) ? IntPtr.Zero : binData.getImpl());
			if (retv == IntPtr.Zero) { return null; }
			return new Task(retv);
		}

		/// <summary>
		/// Creates the .zip archive in memory and returns it.
		/// </summary>
		public byte[] WriteToMemory() {
			// An empty native byte-data object receives the archive, so the native engine
			// allocates the result and not the caller.
			IntPtr outData_ck = newCkByteData();
			CkZipU_WriteToMemoryW(m_pObj, outData_ck);
			// The bytes are copied into managed memory before the native object is released. Once
			// disposeCkByteData runs, that data is gone.
			byte[] outBytes = ckToBytes(outData_ck);
			// Released on every path. The managed copy in outBytes is all that remains afterwards.
			disposeCkByteData(outData_ck);
			return outBytes;
		}

		/// <summary>
		/// Begins an asynchronous call to WriteToMemory and returns immediately.
		/// </summary>
		public Task WriteToMemoryAsync() {
			IntPtr retv = CkZipU_WriteToMemoryAsyncW(m_pObj);
			if (retv == IntPtr.Zero) { return null; }
			return new Task(retv);
		}

		/// <summary>
		/// Writes a new archive based on what is in the object. This does not close the .zip;
		/// you may continue to use the methods of this object (such as AppendFiles) and update
		/// the archive by calling WriteZip again. Returns true on success and false on failure.
		/// </summary>
		public Boolean WriteZip() {
			// The object stays open, so further appends followed by another WriteZip rewrite the
			// archive.
			int retv = CkZipU_WriteZipW(m_pObj);
			return (retv != 0);
		}

		/// <summary>
		/// Begins an asynchronous WriteZip.
		/// </summary>
		public Task WriteZipAsync() {
			IntPtr retv = CkZipU_WriteZipAsyncW(m_pObj);
			if (retv == IntPtr.Zero) { return null; }
			return new Task(retv);
		}

		/// <summary>
		/// Calls WriteZip to write a new archive, and then closes the ZIP object.
		/// </summary>
		public Boolean WriteZipAndClose() {
			// This combines writing and closing in a single native call. After it, the object
			// holds no open archive.
			int retv = CkZipU_WriteZipAndCloseW(m_pObj);
			return (retv != 0);
		}

		/// <summary>
		/// Begins an asynchronous WriteZipAndClose.
		/// </summary>
		public Task WriteZipAndCloseAsync() {
			IntPtr retv = CkZipU_WriteZipAndCloseAsyncW(m_pObj);
			if (retv == IntPtr.Zero) { return null; }
			return new Task(retv);
		}

	/// <nodoc />
	public delegate void AbortCheck([MarshalAs(UnmanagedType.Bool)]out Boolean abort);
	/// <nodoc />
	public delegate void AddFilesBegin();
	/// <nodoc />
	public delegate void AddFilesEnd();
	/// <nodoc />
	public delegate void DirToBeAdded([MarshalAs(UnmanagedType.LPWStr)]string path,[MarshalAs(UnmanagedType.Bool)]out Boolean skip);
	/// <nodoc />
	public delegate void FileAdded([MarshalAs(UnmanagedType.LPWStr)]string path,[MarshalAs(UnmanagedType.I8)]Int64 fileSize,[MarshalAs(UnmanagedType.Bool)]out Boolean abort);
	/// <nodoc />
	public delegate void FileUnzipped([MarshalAs(UnmanagedType.LPWStr)]string path,[MarshalAs(UnmanagedType.I8)]Int64 compressedSize,[MarshalAs(UnmanagedType.I8)]Int64 fileSize,[MarshalAs(UnmanagedType.Bool)]out Boolean abort);
	/// <nodoc />
	public delegate void FileZipped([MarshalAs(UnmanagedType.LPWStr)]string path,[MarshalAs(UnmanagedType.I8)]Int64 fileSize,[MarshalAs(UnmanagedType.I8)]Int64 compressedSize,[MarshalAs(UnmanagedType.Bool)]out Boolean abort);
	/// <nodoc />
	public delegate void PercentDone([MarshalAs(UnmanagedType.I4)]Int32 pctDone,[MarshalAs(UnmanagedType.Bool)]out Boolean abort);
	/// <nodoc />
	public delegate void ProgressInfo([MarshalAs(UnmanagedType.LPWStr)]string name,[MarshalAs(UnmanagedType.LPWStr)]string value);
	/// <nodoc />
	public delegate void SkippedForUnzip([MarshalAs(UnmanagedType.LPWStr)]string path,[MarshalAs(UnmanagedType.I8)]Int64 compressedSize,[MarshalAs(UnmanagedType.I8)]Int64 fileSize,[MarshalAs(UnmanagedType.Bool)]Boolean isDirectory);
	/// <nodoc />
	public delegate void TaskIdCompleted(int taskId);
	/// <nodoc />
	public delegate void TextData([MarshalAs(UnmanagedType.LPWStr)]string data);
	/// <nodoc />
	public delegate void ToBeAdded([MarshalAs(UnmanagedType.LPWStr)]string path,[MarshalAs(UnmanagedType.I8)]Int64 fileSize,[MarshalAs(UnmanagedType.Bool)]out Boolean skip);
	/// <nodoc />
	public delegate void ToBeUnzipped([MarshalAs(UnmanagedType.LPWStr)]string path,[MarshalAs(UnmanagedType.I8)]Int64 compressedSize,[MarshalAs(UnmanagedType.I8)]Int64 fileSize,[MarshalAs(UnmanagedType.Bool)]out Boolean skip);
	/// <nodoc />
	public delegate void ToBeZipped([MarshalAs(UnmanagedType.LPWStr)]string path,[MarshalAs(UnmanagedType.I8)]Int64 fileSize,[MarshalAs(UnmanagedType.Bool)]out Boolean skip);
	/// <nodoc />
	public delegate void UnzipBegin();
	/// <nodoc />
	public delegate void UnzipEnd();
	/// <nodoc />
	public delegate void WriteZipBegin();
	/// <nodoc />
	public delegate void WriteZipEnd();

	/// <summary>
	/// Every import uses CharSet.Unicode, so string arguments cross as UTF-16. Each function takes
	/// the native handle m_pObj as its first argument.
	/// </summary>
	[DllImport("mivoLin-9_5_0", CharSet = CharSet.Unicode)]
	private static extern IntPtr CkZipU_Create2W(int bCallbackOwned);

	/// <summary>
	/// Used only by the constructor that adopts an existing handle.
	/// </summary>
	[DllImport("mivoLin-9_5_0", CharSet = CharSet.Unicode)]
	private static extern void CkZipU_setupReturnedObjCb(IntPtr pObj);

	/// <summary>
	/// Releases the native object. It is called at most once per handle, under the guard in
	/// disposeUnmanaged.
	/// </summary>
	[DllImport("mivoLin-9_5_0", CharSet = CharSet.Unicode)]
	private static extern void CkZipU_DisposeW(IntPtr pObj);
	[DllImport("mivoLin-9_5_0", CharSet = CharSet.Unicode)]
	private static extern int CkZipU_getAbortCurrentW(IntPtr pObj);
	[DllImport("mivoLin-9_5_0", CharSet = CharSet.Unicode)]
	private static extern void CkZipU_putAbortCurrentW(IntPtr pObj, int newVal);
	[DllImport("mivoLin-9_5_0", CharSet = CharSet.Unicode)]
	private static extern IntPtr CkZipU_appendFromDirW(IntPtr pObj);
	[DllImport("mivoLin-9_5_0", CharSet = CharSet.Unicode)]
	private static extern void CkZipU_putAppendFromDirW(IntPtr pObj, string newVal);
	[DllImport("mivoLin-9_5_0", CharSet = CharSet.Unicode)]
	private static extern IntPtr CkZipU_autoRunW(IntPtr pObj);
	[DllImport("mivoLin-9_5_0", CharSet = CharSet.Unicode)]
	private static extern void CkZipU_putAutoRunW(IntPtr pObj, string newVal);
	[DllImport("mivoLin-9_5_0", CharSet = CharSet.Unicode)]
	private static extern IntPtr CkZipU_autoRunParamsW(IntPtr pObj);
	[DllImport("mivoLin-9_5_0", CharSet = CharSet.Unicode)]
	private static extern void CkZipU_putAutoRunParamsW(IntPtr pObj, string newVal);
	[DllImport("mivoLin-9_5_0", CharSet = CharSet.Unicode)]
	private static extern int CkZipU_getAutoTempW(IntPtr pObj);
	[DllImport("mivoLin-9_5_0", CharSet = CharSet.Unicode)]
	private static extern void CkZipU_putAutoTempW(IntPtr pObj, int newVal);
	[DllImport("mivoLin-9_5_0", CharSet = CharSet.Unicode)]
	private static extern int CkZipU_getCaseSensitiveW(IntPtr pObj);
	[DllImport("mivoLin-9_5_0", CharSet = CharSet.Unicode)]
	private static extern void CkZipU_putCaseSensitiveW(IntPtr pObj, int newVal);
	[DllImport("mivoLin-9_5_0", CharSet = CharSet.Unicode)]
	private static extern int CkZipU_getClearArchiveAttributeW(IntPtr pObj);
	[DllImport("mivoLin-9_5_0", CharSet = CharSet.Unicode)]
	private static extern void CkZipU_putClearArchiveAttributeW(IntPtr pObj, int newVal);
	[DllImport("mivoLin-9_5_0", CharSet = CharSet.Unicode)]
	private static extern int CkZipU_getClearReadOnlyAttrW(IntPtr pObj);
	[DllImport("mivoLin-9_5_0", CharSet = CharSet.Unicode)]
	private static extern void CkZipU_putClearReadOnlyAttrW(IntPtr pObj, int newVal);
	[DllImport("mivoLin-9_5_0", CharSet = CharSet.Unicode)]
	private static extern IntPtr CkZipU_commentW(IntPtr pObj);
	[DllImport("mivoLin-9_5_0", CharSet = CharSet.Unicode)]
	private static extern void CkZipU_putCommentW(IntPtr pObj, string newVal);
	[DllImport("mivoLin-9_5_0", CharSet = CharSet.Unicode)]
	private static extern IntPtr CkZipU_debugLogFilePathW(IntPtr pObj);
	[DllImport("mivoLin-9_5_0", CharSet = CharSet.Unicode)]
	private static extern void CkZipU_putDebugLogFilePathW(IntPtr pObj, string newVal);
	[DllImport("mivoLin-9_5_0", CharSet = CharSet.Unicode)]
	private static extern IntPtr CkZipU_decryptPasswordW(IntPtr pObj);
	[DllImport("mivoLin-9_5_0", CharSet = CharSet.Unicode)]
	private static extern void CkZipU_putDecryptPasswordW(IntPtr pObj, string newVal);
	[DllImport("mivoLin-9_5_0", CharSet = CharSet.Unicode)]
	private static extern int CkZipU_getDiscardPathsW(IntPtr pObj);
	[DllImport("mivoLin-9_5_0", CharSet = CharSet.Unicode)]
	private static extern void CkZipU_putDiscardPathsW(IntPtr pObj, int newVal);
	[DllImport("mivoLin-9_5_0", CharSet = CharSet.Unicode)]
	private static extern int CkZipU_getEncryptionW(IntPtr pObj);
	[DllImport("mivoLin-9_5_0", CharSet = CharSet.Unicode)]
	private static extern void CkZipU_putEncryptionW(IntPtr pObj, int newVal);
	[DllImport("mivoLin-9_5_0", CharSet = CharSet.Unicode)]
	private static extern int CkZipU_getEncryptKeyLengthW(IntPtr pObj);
	[DllImport("mivoLin-9_5_0", CharSet = CharSet.Unicode)]
	private static extern void CkZipU_putEncryptKeyLengthW(IntPtr pObj, int newVal);
	[DllImport("mivoLin-9_5_0", CharSet = CharSet.Unicode)]
	private static extern IntPtr CkZipU_encryptPasswordW(IntPtr pObj);
	[DllImport("mivoLin-9_5_0", CharSet = CharSet.Unicode)]
	private static extern void CkZipU_putEncryptPasswordW(IntPtr pObj, string newVal);
	[DllImport("mivoLin-9_5_0", CharSet = CharSet.Unicode)]
	private static extern IntPtr CkZipU_exeDefaultDirW(IntPtr pObj);
	[DllImport("mivoLin-9_5_0", CharSet = CharSet.Unicode)]
	private static extern void CkZipU_putExeDefaultDirW(IntPtr pObj, string newVal);
	[DllImport("mivoLin-9_5_0", CharSet = CharSet.Unicode)]
	private static extern int CkZipU_getExeFinishNotifierW(IntPtr pObj);
	[DllImport("mivoLin-9_5_0", CharSet = CharSet.Unicode)]
	private static extern void CkZipU_putExeFinishNotifierW(IntPtr pObj, int newVal);
	[DllImport("mivoLin-9_5_0", CharSet = CharSet.Unicode)]
	private static extern IntPtr CkZipU_exeIconFileW(IntPtr pObj);
	[DllImport("mivoLin-9_5_0", CharSet = CharSet.Unicode)]
	private static extern void CkZipU_putExeIconFileW(IntPtr pObj, string newVal);
	[DllImport("mivoLin-9_5_0", CharSet = CharSet.Unicode)]
	private static extern int CkZipU_getExeNoInterfaceW(IntPtr pObj);
	[DllImport("mivoLin-9_5_0", CharSet = CharSet.Unicode)]
	private static extern void CkZipU_putExeNoInterfaceW(IntPtr pObj, int newVal);
	[DllImport("mivoLin-9_5_0", CharSet = CharSet.Unicode)]
	private static extern int CkZipU_getExeSilentProgressW(IntPtr pObj);
	[DllImport("mivoLin-9_5_0", CharSet = CharSet.Unicode)]
	private static extern void CkZipU_putExeSilentProgressW(IntPtr pObj, int newVal);
	[DllImport("mivoLin-9_5_0", CharSet = CharSet.Unicode)]
	private static extern IntPtr CkZipU_exeTitleW(IntPtr pObj);
	[DllImport("mivoLin-9_5_0", CharSet = CharSet.Unicode)]
	private static extern void CkZipU_putExeTitleW(IntPtr pObj, string newVal);
	[DllImport("mivoLin-9_5_0", CharSet = CharSet.Unicode)]
	private static extern IntPtr CkZipU_exeUnzipCaptionW(IntPtr pObj);
	[DllImport("mivoLin-9_5_0", CharSet = CharSet.Unicode)]
	private static extern void CkZipU_putExeUnzipCaptionW(IntPtr pObj, string newVal);
	[DllImport("mivoLin-9_5_0", CharSet = CharSet.Unicode)]
	private static extern IntPtr CkZipU_exeUnzipDirW(IntPtr pObj);
	[DllImport("mivoLin-9_5_0", CharSet = CharSet.Unicode)]
	private static extern void CkZipU_putExeUnzipDirW(IntPtr pObj, string newVal);
	[DllImport("mivoLin-9_5_0", CharSet = CharSet.Unicode)]
	private static extern int CkZipU_getExeWaitForSetupW(IntPtr pObj);
	[DllImport("mivoLin-9_5_0", CharSet = CharSet.Unicode)]
	private static extern void CkZipU_putExeWaitForSetupW(IntPtr pObj, int newVal);
	[DllImport("mivoLin-9_5_0", CharSet = CharSet.Unicode)]
	private static extern IntPtr CkZipU_exeXmlConfigW(IntPtr pObj);
	[DllImport("mivoLin-9_5_0", CharSet = CharSet.Unicode)]
	private static extern void CkZipU_putExeXmlConfigW(IntPtr pObj, string newVal);
	[DllImport("mivoLin-9_5_0", CharSet = CharSet.Unicode)]
	private static extern int CkZipU_getFileCountW(IntPtr pObj);
	[DllImport("mivoLin-9_5_0", CharSet = CharSet.Unicode)]
	private static extern IntPtr CkZipU_fileNameW(IntPtr pObj);
	[DllImport("mivoLin-9_5_0", CharSet = CharSet.Unicode)]
	private static extern void CkZipU_putFileNameW(IntPtr pObj, string newVal);
	[DllImport("mivoLin-9_5_0", CharSet = CharSet.Unicode)]
	private static extern int CkZipU_getHasZipFormatErrorsW(IntPtr pObj);
	[DllImport("mivoLin-9_5_0", CharSet = CharSet.Unicode)]
	private static extern int CkZipU_getHeartbeatMsW(IntPtr pObj);
	[DllImport("mivoLin-9_5_0", CharSet = CharSet.Unicode)]
	private static extern void CkZipU_putHeartbeatMsW(IntPtr pObj, int newVal);
	[DllImport("mivoLin-9_5_0", CharSet = CharSet.Unicode)]
	private static extern int CkZipU_getIgnoreAccessDeniedW(IntPtr pObj);
	[DllImport("mivoLin-9_5_0", CharSet = CharSet.Unicode)]
	private static extern void CkZipU_putIgnoreAccessDeniedW(IntPtr pObj, int newVal);
	[DllImport("mivoLin-9_5_0", CharSet = CharSet.Unicode)]
	private static extern IntPtr CkZipU_lastErrorHtmlW(IntPtr pObj);
	[DllImport("mivoLin-9_5_0", CharSet = CharSet.Unicode)]
	private static extern IntPtr CkZipU_lastErrorTextW(IntPtr pObj);
	[DllImport("mivoLin-9_5_0", CharSet = CharSet.Unicode)]
	private static extern IntPtr CkZipU_lastErrorXmlW(IntPtr pObj);
	[DllImport("mivoLin-9_5_0", CharSet = CharSet.Unicode)]
	private static extern int CkZipU_getLastMethodSuccessW(IntPtr pObj);
	[DllImport("mivoLin-9_5_0", CharSet = CharSet.Unicode)]
	private static extern void CkZipU_putLastMethodSuccessW(IntPtr pObj, int newVal);
	[DllImport("mivoLin-9_5_0", CharSet = CharSet.Unicode)]
	private static extern int CkZipU_getNumEntriesW(IntPtr pObj);
	[DllImport("mivoLin-9_5_0", CharSet = CharSet.Unicode)]
	private static extern int CkZipU_getOemCodePageW(IntPtr pObj);
	[DllImport("mivoLin-9_5_0", CharSet = CharSet.Unicode)]
	private static extern void CkZipU_putOemCodePageW(IntPtr pObj, int newVal);
	[DllImport("mivoLin-9_5_0", CharSet = CharSet.Unicode)]
	private static extern int CkZipU_getOverwriteExistingW(IntPtr pObj);
	[DllImport("mivoLin-9_5_0", CharSet = CharSet.Unicode)]
	private static extern void CkZipU_putOverwriteExistingW(IntPtr pObj, int newVal);
	[DllImport("mivoLin-9_5_0", CharSet = CharSet.Unicode)]
	private static extern int CkZipU_getPasswordProtectW(IntPtr pObj);
	[DllImport("mivoLin-9_5_0", CharSet = CharSet.Unicode)]
	private static extern void CkZipU_putPasswordProtectW(IntPtr pObj, int newVal);
	[DllImport("mivoLin-9_5_0", CharSet = CharSet.Unicode)]
	private static extern IntPtr CkZipU_pathPrefixW(IntPtr pObj);
	[DllImport("mivoLin-9_5_0", CharSet = CharSet.Unicode)]
	private static extern void CkZipU_putPathPrefixW(IntPtr pObj, string newVal);
	[DllImport("mivoLin-9_5_0", CharSet = CharSet.Unicode)]
	private static extern int CkZipU_getPercentDoneScaleW(IntPtr pObj);
	[DllImport("mivoLin-9_5_0", CharSet = CharSet.Unicode)]
	private static extern void CkZipU_putPercentDoneScaleW(IntPtr pObj, int newVal);
	[DllImport("mivoLin-9_5_0", CharSet = CharSet.Unicode)]
	private static extern IntPtr CkZipU_pwdProtCharsetW(IntPtr pObj);
	[DllImport("mivoLin-9_5_0", CharSet = CharSet.Unicode)]
	private static extern void CkZipU_putPwdProtCharsetW(IntPtr pObj, string newVal);
	[DllImport("mivoLin-9_5_0", CharSet = CharSet.Unicode)]
	private static extern IntPtr CkZipU_tempDirW(IntPtr pObj);
	[DllImport("mivoLin-9_5_0", CharSet = CharSet.Unicode)]
	private static extern void CkZipU_putTempDirW(IntPtr pObj, string newVal);
	[DllImport("mivoLin-9_5_0", CharSet = CharSet.Unicode)]
	private static extern int CkZipU_getTextFlagW(IntPtr pObj);
	[DllImport("mivoLin-9_5_0", CharSet = CharSet.Unicode)]
	private static extern void CkZipU_putTextFlagW(IntPtr pObj, int newVal);
	[DllImport("mivoLin-9_5_0", CharSet = CharSet.Unicode)]
	private static extern int CkZipU_getVerboseLoggingW(IntPtr pObj);
	[DllImport("mivoLin-9_5_0", CharSet = CharSet.Unicode)]
	private static extern void CkZipU_putVerboseLoggingW(IntPtr pObj, int newVal);
	[DllImport("mivoLin-9_5_0", CharSet = CharSet.Unicode)]
	private static extern IntPtr CkZipU_versionW(IntPtr pObj);
	[DllImport("mivoLin-9_5_0", CharSet = CharSet.Unicode)]
	private static extern int CkZipU_getZipxW(IntPtr pObj);
	[DllImport("mivoLin-9_5_0", CharSet = CharSet.Unicode)]
	private static extern void CkZipU_putZipxW(IntPtr pObj, int newVal);
	[DllImport("mivoLin-9_5_0", CharSet = CharSet.Unicode)]
	private static extern IntPtr CkZipU_zipxDefaultAlgW(IntPtr pObj);
	[DllImport("mivoLin-9_5_0", CharSet = CharSet.Unicode)]
	private static extern void CkZipU_putZipxDefaultAlgW(IntPtr pObj, string newVal);
	[DllImport("mivoLin-9_5_0", CharSet = CharSet.Unicode)]
	private static extern int CkZipU_AddEmbeddedW(IntPtr pObj, string exeFilename, string resourceName, string zipFilename);
	[DllImport("mivoLin-9_5_0", CharSet = CharSet.Unicode)]
	private static extern void CkZipU_AddNoCompressExtensionW(IntPtr pObj, string fileExtension);
	[DllImport("mivoLin-9_5_0", CharSet = CharSet.Unicode)]
	private static extern IntPtr CkZipU_AppendBase64W(IntPtr pObj, string fileName, string encodedCompressedData);
	[DllImport("mivoLin-9_5_0", CharSet = CharSet.Unicode)]
	private static extern IntPtr CkZipU_AppendBdW(IntPtr pObj, string pathInZip, IntPtr byteData);
	[DllImport("mivoLin-9_5_0", CharSet = CharSet.Unicode)]
	private static extern IntPtr CkZipU_AppendCompressedW(IntPtr pObj, string filename, IntPtr inData);
	[DllImport("mivoLin-9_5_0", CharSet = CharSet.Unicode)]
	private static extern IntPtr CkZipU_AppendDataW(IntPtr pObj, string fileName, IntPtr inData);
	[DllImport("mivoLin-9_5_0", CharSet = CharSet.Unicode)]
	private static extern IntPtr CkZipU_AppendDataEncodedW(IntPtr pObj, string filename, string encoding, string data);
	[DllImport("mivoLin-9_5_0", CharSet = CharSet.Unicode)]
	private static extern int CkZipU_AppendFilesW(IntPtr pObj, string filePattern, int recurse);
	[DllImport("mivoLin-9_5_0", CharSet = CharSet.Unicode)]
	private static extern IntPtr CkZipU_AppendFilesAsyncW(IntPtr pObj, string filePattern, int recurse);
	[DllImport("mivoLin-9_5_0", CharSet = CharSet.Unicode)]
	private static extern int CkZipU_AppendFilesExW(IntPtr pObj, string filePattern, int recurse, int saveExtraPath, int archiveOnly, int includeHidden, int includeSystem);
	[DllImport("mivoLin-9_5_0", CharSet = CharSet.Unicode)]
	private static extern IntPtr CkZipU_AppendFilesExAsyncW(IntPtr pObj, string filePattern, int recurse, int saveExtraPath, int archiveOnly, int includeHidden, int includeSystem);
	[DllImport("mivoLin-9_5_0", CharSet = CharSet.Unicode)]
	private static extern IntPtr CkZipU_AppendHexW(IntPtr pObj, string fileName, string encodedCompressedData);
	[DllImport("mivoLin-9_5_0", CharSet = CharSet.Unicode)]
	private static extern int CkZipU_AppendMultipleW(IntPtr pObj, IntPtr fileSpecs, int recurse);
	[DllImport("mivoLin-9_5_0", CharSet = CharSet.Unicode)]
	private static extern IntPtr CkZipU_AppendMultipleAsyncW(IntPtr pObj, IntPtr fileSpecs, int recurse);
	[DllImport("mivoLin-9_5_0", CharSet = CharSet.Unicode)]
	private static extern IntPtr CkZipU_AppendNewW(IntPtr pObj, string fileName);
	[DllImport("mivoLin-9_5_0", CharSet = CharSet.Unicode)]
	private static extern IntPtr CkZipU_AppendNewDirW(IntPtr pObj, string dirName);
	[DllImport("mivoLin-9_5_0", CharSet = CharSet.Unicode)]
	private static extern int CkZipU_AppendOneFileOrDirW(IntPtr pObj, string fileOrDirPath, int saveExtraPath);
	[DllImport("mivoLin-9_5_0", CharSet = CharSet.Unicode)]
	private static extern IntPtr CkZipU_AppendOneFileOrDirAsyncW(IntPtr pObj, string fileOrDirPath, int saveExtraPath);
	[DllImport("mivoLin-9_5_0", CharSet = CharSet.Unicode)]
	private static extern IntPtr CkZipU_AppendStringW(IntPtr pObj, string internalZipFilepath, string textData);
	[DllImport("mivoLin-9_5_0", CharSet = CharSet.Unicode)]
	private static extern IntPtr CkZipU_AppendString2W(IntPtr pObj, string internalZipFilepath, string textData, string charset);
	[DllImport("mivoLin-9_5_0", CharSet = CharSet.Unicode)]
	private static extern int CkZipU_AppendZipW(IntPtr pObj, string zipFileName);
	[DllImport("mivoLin-9_5_0", CharSet = CharSet.Unicode)]
	private static extern void CkZipU_CloseZipW(IntPtr pObj);
	[DllImport("mivoLin-9_5_0", CharSet = CharSet.Unicode)]
	private static extern int CkZipU_DeleteEntryW(IntPtr pObj, IntPtr entry);
	[DllImport("mivoLin-9_5_0", CharSet = CharSet.Unicode)]
	private static extern void CkZipU_ExcludeDirW(IntPtr pObj, string dirName);
	[DllImport("mivoLin-9_5_0", CharSet = CharSet.Unicode)]
	private static extern int CkZipU_ExtractW(IntPtr pObj, string dirPath);
	[DllImport("mivoLin-9_5_0", CharSet = CharSet.Unicode)]
	private static extern IntPtr CkZipU_ExtractAsyncW(IntPtr pObj, string dirPath);
	[DllImport("mivoLin-9_5_0", CharSet = CharSet.Unicode)]
	private static extern int CkZipU_ExtractExeW(IntPtr pObj, string exePath, string dirPath);
	[DllImport("mivoLin-9_5_0", CharSet = CharSet.Unicode)]
	private static extern IntPtr CkZipU_ExtractExeAsyncW(IntPtr pObj, string exePath, string dirPath);
	[DllImport("mivoLin-9_5_0", CharSet = CharSet.Unicode)]
	private static extern int CkZipU_ExtractIntoW(IntPtr pObj, string dirPath);
	[DllImport("mivoLin-9_5_0", CharSet = CharSet.Unicode)]
	private static extern int CkZipU_ExtractMatchingW(IntPtr pObj, string dirPath, string pattern);
	[DllImport("mivoLin-9_5_0", CharSet = CharSet.Unicode)]
	private static extern int CkZipU_ExtractNewerW(IntPtr pObj, string dirPath);
	[DllImport("mivoLin-9_5_0", CharSet = CharSet.Unicode)]
	private static extern int CkZipU_ExtractOneW(IntPtr pObj, IntPtr entry, string dirPath);
	[DllImport("mivoLin-9_5_0", CharSet = CharSet.Unicode)]
	private static extern IntPtr CkZipU_FirstEntryW(IntPtr pObj);
	[DllImport("mivoLin-9_5_0", CharSet = CharSet.Unicode)]
	private static extern IntPtr CkZipU_FirstMatchingEntryW(IntPtr pObj, string pattern);
	[DllImport("mivoLin-9_5_0", CharSet = CharSet.Unicode)]
	private static extern IntPtr CkZipU_getDirectoryAsXMLW(IntPtr pObj);
	[DllImport("mivoLin-9_5_0", CharSet = CharSet.Unicode)]
	private static extern IntPtr CkZipU_GetEntryByIDW(IntPtr pObj, int entryID);
	[DllImport("mivoLin-9_5_0", CharSet = CharSet.Unicode)]
	private static extern IntPtr CkZipU_GetEntryByIndexW(IntPtr pObj, int index);
	[DllImport("mivoLin-9_5_0", CharSet = CharSet.Unicode)]
	private static extern IntPtr CkZipU_GetEntryByNameW(IntPtr pObj, string entryName);
	[DllImport("mivoLin-9_5_0", CharSet = CharSet.Unicode)]
	private static extern IntPtr CkZipU_GetExclusionsW(IntPtr pObj);
	[DllImport("mivoLin-9_5_0", CharSet = CharSet.Unicode)]
	private static extern IntPtr CkZipU_getExeConfigParamW(IntPtr pObj, string name);
	[DllImport("mivoLin-9_5_0", CharSet = CharSet.Unicode)]
	private static extern IntPtr CkZipU_InsertNewW(IntPtr pObj, string fileName, int beforeIndex);
	[DllImport("mivoLin-9_5_0", CharSet = CharSet.Unicode)]
	private static extern int CkZipU_IsNoCompressExtensionW(IntPtr pObj, string fileExtension);
	[DllImport("mivoLin-9_5_0", CharSet = CharSet.Unicode)]
	private static extern int CkZipU_IsPasswordProtectedW(IntPtr pObj, string zipFilename);
	[DllImport("mivoLin-9_5_0", CharSet = CharSet.Unicode)]
	private static extern int CkZipU_IsUnlockedW(IntPtr pObj);
	[DllImport("mivoLin-9_5_0", CharSet = CharSet.Unicode)]
	private static extern int CkZipU_LoadTaskCallerW(IntPtr pObj, IntPtr task);
	[DllImport("mivoLin-9_5_0", CharSet = CharSet.Unicode)]
	private static extern int CkZipU_NewZipW(IntPtr pObj, string zipFilePath);
	[DllImport("mivoLin-9_5_0", CharSet = CharSet.Unicode)]
	private static extern int CkZipU_OpenBdW(IntPtr pObj, IntPtr binData);
	[DllImport("mivoLin-9_5_0", CharSet = CharSet.Unicode)]
	private static extern int CkZipU_OpenEmbeddedW(IntPtr pObj, string exeFilename, string resourceName);
	[DllImport("mivoLin-9_5_0", CharSet = CharSet.Unicode)]
	private static extern int CkZipU_OpenFromByteDataW(IntPtr pObj, IntPtr byteData);
	[DllImport("mivoLin-9_5_0", CharSet = CharSet.Unicode)]
	private static extern int CkZipU_OpenFromMemoryW(IntPtr pObj, IntPtr inData);
	[DllImport("mivoLin-9_5_0", CharSet = CharSet.Unicode)]
	private static extern int CkZipU_OpenMyEmbeddedW(IntPtr pObj, string resourceName);
	[DllImport("mivoLin-9_5_0", CharSet = CharSet.Unicode)]
	private static extern int CkZipU_OpenZipW(IntPtr pObj, string zipPath);
	[DllImport("mivoLin-9_5_0", CharSet = CharSet.Unicode)]
	private static extern IntPtr CkZipU_OpenZipAsyncW(IntPtr pObj, string zipPath);
	[DllImport("mivoLin-9_5_0", CharSet = CharSet.Unicode)]
	private static extern int CkZipU_QuickAppendW(IntPtr pObj, string ZipFileName);
	[DllImport("mivoLin-9_5_0", CharSet = CharSet.Unicode)]
	private static extern IntPtr CkZipU_QuickAppendAsyncW(IntPtr pObj, string ZipFileName);
	[DllImport("mivoLin-9_5_0", CharSet = CharSet.Unicode)]
	private static extern int CkZipU_RemoveEmbeddedW(IntPtr pObj, string exeFilename, string resourceName);
	[DllImport("mivoLin-9_5_0", CharSet = CharSet.Unicode)]
	private static extern void CkZipU_RemoveNoCompressExtensionW(IntPtr pObj, string fileExtension);
	[DllImport("mivoLin-9_5_0", CharSet = CharSet.Unicode)]
	private static extern int CkZipU_ReplaceEmbeddedW(IntPtr pObj, string exeFilename, string resourceName, string zipFilename);
	[DllImport("mivoLin-9_5_0", CharSet = CharSet.Unicode)]
	private static extern int CkZipU_SaveLastErrorW(IntPtr pObj, string path);
	[DllImport("mivoLin-9_5_0", CharSet = CharSet.Unicode)]
	private static extern void CkZipU_SetCompressionLevelW(IntPtr pObj, int level);
	[DllImport("mivoLin-9_5_0", CharSet = CharSet.Unicode)]
	private static extern void CkZipU_SetExclusionsW(IntPtr pObj, IntPtr excludePatterns);
	[DllImport("mivoLin-9_5_0", CharSet = CharSet.Unicode)]
	private static extern void CkZipU_SetExeConfigParamW(IntPtr pObj, string paramName, string paramValue);
	[DllImport("mivoLin-9_5_0", CharSet = CharSet.Unicode)]
	private static extern void CkZipU_SetPasswordW(IntPtr pObj, string password);
	[DllImport("mivoLin-9_5_0", CharSet = CharSet.Unicode)]
	private static extern int CkZipU_UnlockComponentW(IntPtr pObj, string regCode);
	[DllImport("mivoLin-9_5_0", CharSet = CharSet.Unicode)]
	private static extern int CkZipU_UnzipW(IntPtr pObj, string dirPath);
	[DllImport("mivoLin-9_5_0", CharSet = CharSet.Unicode)]
	private static extern IntPtr CkZipU_UnzipAsyncW(IntPtr pObj, string dirPath);
	[DllImport("mivoLin-9_5_0", CharSet = CharSet.Unicode)]
	private static extern int CkZipU_UnzipIntoW(IntPtr pObj, string dirPath);
	[DllImport("mivoLin-9_5_0", CharSet = CharSet.Unicode)]
	private static extern IntPtr CkZipU_UnzipIntoAsyncW(IntPtr pObj, string dirPath);
	[DllImport("mivoLin-9_5_0", CharSet = CharSet.Unicode)]
	private static extern int CkZipU_UnzipMatchingW(IntPtr pObj, string dirPath, string pattern, int verbose);
	[DllImport("mivoLin-9_5_0", CharSet = CharSet.Unicode)]
	private static extern IntPtr CkZipU_UnzipMatchingAsyncW(IntPtr pObj, string dirPath, string pattern, int verbose);
	[DllImport("mivoLin-9_5_0", CharSet = CharSet.Unicode)]
	private static extern int CkZipU_UnzipMatchingIntoW(IntPtr pObj, string dirPath, string pattern, int verbose);
	[DllImport("mivoLin-9_5_0", CharSet = CharSet.Unicode)]
	private static extern IntPtr CkZipU_UnzipMatchingIntoAsyncW(IntPtr pObj, string dirPath, string pattern, int verbose);
	[DllImport("mivoLin-9_5_0", CharSet = CharSet.Unicode)]
	private static extern int CkZipU_UnzipNewerW(IntPtr pObj, string dirPath);
	[DllImport("mivoLin-9_5_0", CharSet = CharSet.Unicode)]
	private static extern IntPtr CkZipU_UnzipNewerAsyncW(IntPtr pObj, string dirPath);
	[DllImport("mivoLin-9_5_0", CharSet = CharSet.Unicode)]
	private static extern int CkZipU_VerifyPasswordW(IntPtr pObj);
	[DllImport("mivoLin-9_5_0", CharSet = CharSet.Unicode)]
	private static extern int CkZipU_WriteBdW(IntPtr pObj, IntPtr binData);
	[DllImport("mivoLin-9_5_0", CharSet = CharSet.Unicode)]
	private static extern IntPtr CkZipU_WriteBdAsyncW(IntPtr pObj, IntPtr binData);
	[DllImport("mivoLin-9_5_0", CharSet = CharSet.Unicode)]
	private static extern int CkZipU_WriteExeW(IntPtr pObj, string exeFilename);


	[DllImport("mivoLin-9_5_0", CharSet = CharSet.Unicode)]
	private static extern int CkZipU_WriteExeToMemoryW(IntPtr pObj, IntPtr pRetVal);

	/// <summary>
	/// pRetVal is a native byte-data object that is filled by the call and then read back by
	/// ckToBytes.
	/// </summary>
	[DllImport("mivoLin-9_5_0", CharSet = CharSet.Unicode)]
	private static extern int CkZipU_WriteToMemoryW(IntPtr pObj, IntPtr pRetVal);

	[DllImport("mivoLin-9_5_0", CharSet = CharSet.Unicode)]
	private static extern IntPtr CkZipU_WriteToMemoryAsyncW(IntPtr pObj);
	[DllImport("mivoLin-9_5_0", CharSet = CharSet.Unicode)]
	private static extern int CkZipU_WriteZipW(IntPtr pObj);
	[DllImport("mivoLin-9_5_0", CharSet = CharSet.Unicode)]
	private static extern IntPtr CkZipU_WriteZipAsyncW(IntPtr pObj);
	[DllImport("mivoLin-9_5_0", CharSet = CharSet.Unicode)]
	private static extern int CkZipU_WriteZipAndCloseW(IntPtr pObj);
	[DllImport("mivoLin-9_5_0", CharSet = CharSet.Unicode)]
	private static extern IntPtr CkZipU_WriteZipAndCloseAsyncW(IntPtr pObj);
	/// <summary>
	/// The delegate is marshalled as a native function pointer. Its out Boolean parameter crosses
	/// as a 4-byte BOOL, as declared on AbortCheck.
	/// </summary>
	[DllImport("mivoLin-9_5_0", CharSet = CharSet.Unicode)]
	private static extern void CkZipU_setFnAbortCheckW(IntPtr pObj, AbortCheck delegateFn);
	[DllImport("mivoLin-9_5_0", CharSet = CharSet.Unicode)]
	private static extern void CkZipU_setFnAddFilesBeginW(IntPtr pObj, AddFilesBegin delegateFn);
	[DllImport("mivoLin-9_5_0", CharSet = CharSet.Unicode)]
	private static extern void CkZipU_setFnAddFilesEndW(IntPtr pObj, AddFilesEnd delegateFn);
	[DllImport("mivoLin-9_5_0", CharSet = CharSet.Unicode)]
	private static extern void CkZipU_setFnDirToBeAddedW(IntPtr pObj, DirToBeAdded delegateFn);
	[DllImport("mivoLin-9_5_0", CharSet = CharSet.Unicode)]
	private static extern void CkZipU_setFnFileAddedW(IntPtr pObj, FileAdded delegateFn);
	[DllImport("mivoLin-9_5_0", CharSet = CharSet.Unicode)]
	private static extern void CkZipU_setFnFileUnzippedW(IntPtr pObj, FileUnzipped delegateFn);
	[DllImport("mivoLin-9_5_0", CharSet = CharSet.Unicode)]
	private static extern void CkZipU_setFnFileZippedW(IntPtr pObj, FileZipped delegateFn);
	[DllImport("mivoLin-9_5_0", CharSet = CharSet.Unicode)]
	private static extern void CkZipU_setFnPercentDoneW(IntPtr pObj, PercentDone delegateFn);
	[DllImport("mivoLin-9_5_0", CharSet = CharSet.Unicode)]
	private static extern void CkZipU_setFnProgressInfoW(IntPtr pObj, ProgressInfo delegateFn);
	[DllImport("mivoLin-9_5_0", CharSet = CharSet.Unicode)]
	private static extern void CkZipU_setFnSkippedForUnzipW(IntPtr pObj, SkippedForUnzip delegateFn);
	[DllImport("mivoLin-9_5_0", CharSet = CharSet.Unicode)]
	private static extern void CkZipU_setFnTaskIdCompletedW(IntPtr pObj, TaskIdCompleted delegateFn);
	[DllImport("mivoLin-9_5_0", CharSet = CharSet.Unicode)]
	private static extern void CkZipU_setFnTextDataW(IntPtr pObj, TextData delegateFn);
	[DllImport("mivoLin-9_5_0", CharSet = CharSet.Unicode)]
	private static extern void CkZipU_setFnToBeAddedW(IntPtr pObj, ToBeAdded delegateFn);
	[DllImport("mivoLin-9_5_0", CharSet = CharSet.Unicode)]
	private static extern void CkZipU_setFnToBeUnzippedW(IntPtr pObj, ToBeUnzipped delegateFn);
	[DllImport("mivoLin-9_5_0", CharSet = CharSet.Unicode)]
	private static extern void CkZipU_setFnToBeZippedW(IntPtr pObj, ToBeZipped delegateFn);
	[DllImport("mivoLin-9_5_0", CharSet = CharSet.Unicode)]
	private static extern void CkZipU_setFnUnzipBeginW(IntPtr pObj, UnzipBegin delegateFn);
	[DllImport("mivoLin-9_5_0", CharSet = CharSet.Unicode)]
	private static extern void CkZipU_setFnUnzipEndW(IntPtr pObj, UnzipEnd delegateFn);
	[DllImport("mivoLin-9_5_0", CharSet = CharSet.Unicode)]
	private static extern void CkZipU_setFnWriteZipBeginW(IntPtr pObj, WriteZipBegin delegateFn);
	[DllImport("mivoLin-9_5_0", CharSet = CharSet.Unicode)]
	private static extern void CkZipU_setFnWriteZipEndW(IntPtr pObj, WriteZipEnd delegateFn);
	/// <summary>
	/// The native handle. It is IntPtr.Zero after disposal, and every wrapper call passes it
	/// through without a null check.
	/// </summary>
	private IntPtr m_pObj;
	/// <summary>
	/// True only while this instance still owns a native handle that it must release. It is set by
	/// both constructors and cleared by disposeUnmanaged.
	/// </summary>
	private bool m_needDisposal = false;
	private AbortCheck m_abortCheckCb;
	private AddFilesBegin m_addFilesBeginCb;
	private AddFilesEnd m_addFilesEndCb;
	private DirToBeAdded m_dirToBeAddedCb;
	private FileAdded m_fileAddedCb;
	private FileUnzipped m_fileUnzippedCb;
	private FileZipped m_fileZippedCb;
	private PercentDone m_percentDoneCb;
	private ProgressInfo m_progressInfoCb;
	private SkippedForUnzip m_skippedForUnzipCb;
	private TaskIdCompleted m_taskIdCompletedCb;
	private TextData m_textDataCb;
	private ToBeAdded m_toBeAddedCb;
	private ToBeUnzipped m_toBeUnzippedCb;
	private ToBeZipped m_toBeZippedCb;
	private UnzipBegin m_unzipBeginCb;
	private UnzipEnd m_unzipEndCb;
	private WriteZipBegin m_writeZipBeginCb;
	private WriteZipEnd m_writeZipEndCb;

		} // END PUBLIC INTERFACE
}
