using System;
using System.Runtime.InteropServices;

namespace Chilkat {

	/**
	<p>The Cache class is used to implement an HTTP object
	cache.  The benefit of caching is that it saves download time.  When
	objects are placed in cache, any subsequent requests
	for the object can be retrieved from cache instead of re-downloaded.</p>
	*/
	public class Cache : CkObject
	{
		private IntPtr m_pObj;

		[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode, EntryPoint = "CkCacheU_CreateW")]
		private static extern IntPtr CkCacheU_CreateW();

		[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode, EntryPoint = "CkCacheU_DisposeW")]
		private static extern void CkCacheU_DisposeW(IntPtr handle);

		[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode, EntryPoint = "CkCacheU_debugLogFilePathW")]
		private static extern IntPtr CkCacheU_debugLogFilePathW(IntPtr objHandle);

		[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode, EntryPoint = "CkCacheU_putDebugLogFilePathW")]
		private static extern void CkCacheU_putDebugLogFilePathW(IntPtr objHandle, string newPropVal);

		[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode, EntryPoint = "CkCacheU_lastErrorHtmlW")]
		private static extern IntPtr CkCacheU_lastErrorHtmlW(IntPtr objHandle);

		[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode, EntryPoint = "CkCacheU_lastErrorTextW")]
		private static extern IntPtr CkCacheU_lastErrorTextW(IntPtr objHandle);

		[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode, EntryPoint = "CkCacheU_lastErrorXmlW")]
		private static extern IntPtr CkCacheU_lastErrorXmlW(IntPtr objHandle);

		[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode, EntryPoint = "CkCacheU_lastEtagFetchedW")]
		private static extern IntPtr CkCacheU_lastEtagFetchedW(IntPtr objHandle);

		[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode, EntryPoint = "CkCacheU_lastExpirationFetchedStrW")]
		private static extern IntPtr CkCacheU_lastExpirationFetchedStrW(IntPtr objHandle);

		[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode, EntryPoint = "CkCacheU_getLastHitExpiredW")]
		private static extern int CkCacheU_getLastHitExpiredW(IntPtr objHandle);

		[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode, EntryPoint = "CkCacheU_lastKeyFetchedW")]
		private static extern IntPtr CkCacheU_lastKeyFetchedW(IntPtr objHandle);

		[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode, EntryPoint = "CkCacheU_getLastMethodSuccessW")]
		private static extern int CkCacheU_getLastMethodSuccessW(IntPtr objHandle);

		[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode, EntryPoint = "CkCacheU_putLastMethodSuccessW")]
		private static extern void CkCacheU_putLastMethodSuccessW(IntPtr objHandle, int newPropVal);

		[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode, EntryPoint = "CkCacheU_getLevelW")]
		private static extern int CkCacheU_getLevelW(IntPtr objHandle);

		[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode, EntryPoint = "CkCacheU_putLevelW")]
		private static extern void CkCacheU_putLevelW(IntPtr objHandle, int newPropVal);

		[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode, EntryPoint = "CkCacheU_getNumRootsW")]
		private static extern int CkCacheU_getNumRootsW(IntPtr objHandle);

		[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode, EntryPoint = "CkCacheU_getVerboseLoggingW")]
		private static extern int CkCacheU_getVerboseLoggingW(IntPtr objHandle);

		[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode, EntryPoint = "CkCacheU_putVerboseLoggingW")]
		private static extern void CkCacheU_putVerboseLoggingW(IntPtr objHandle, int newPropVal);

		[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode, EntryPoint = "CkCacheU_versionW")]
		private static extern IntPtr CkCacheU_versionW(IntPtr objHandle);

		[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode, EntryPoint = "CkCacheU_AddRootW")]
		private static extern void CkCacheU_AddRootW(IntPtr objHandle, string path);

		[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode, EntryPoint = "CkCacheU_DeleteAllW")]
		private static extern int CkCacheU_DeleteAllW(IntPtr objHandle);

		[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode, EntryPoint = "CkCacheU_DeleteAllExpiredW")]
		private static extern int CkCacheU_DeleteAllExpiredW(IntPtr objHandle);

		[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode, EntryPoint = "CkCacheU_DeleteFromCacheW")]
		private static extern int CkCacheU_DeleteFromCacheW(IntPtr objHandle, string key);

		[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode, EntryPoint = "CkCacheU_DeleteOlderDtW")]
		private static extern int CkCacheU_DeleteOlderDtW(IntPtr objHandle, IntPtr dateTime);

		[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode, EntryPoint = "CkCacheU_DeleteOlderStrW")]
		private static extern int CkCacheU_DeleteOlderStrW(IntPtr objHandle, string dateTimeStr);

		[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode, EntryPoint = "CkCacheU_FetchFromCacheW")]
		private static extern int CkCacheU_FetchFromCacheW(IntPtr objHandle, string key, IntPtr outBytes);

		[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode, EntryPoint = "CkCacheU_fetchTextW")]
		private static extern IntPtr CkCacheU_fetchTextW(IntPtr objHandle, string key);

		[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode, EntryPoint = "CkCacheU_getEtagW")]
		private static extern IntPtr CkCacheU_getEtagW(IntPtr objHandle, string key);

		[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode, EntryPoint = "CkCacheU_GetExpirationDtW")]
		private static extern IntPtr CkCacheU_GetExpirationDtW(IntPtr objHandle, string key);

		[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode, EntryPoint = "CkCacheU_getExpirationStrW")]
		private static extern IntPtr CkCacheU_getExpirationStrW(IntPtr objHandle, string url);

		[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode, EntryPoint = "CkCacheU_getFilenameW")]
		private static extern IntPtr CkCacheU_getFilenameW(IntPtr objHandle, string key);

		[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode, EntryPoint = "CkCacheU_getRootW")]
		private static extern IntPtr CkCacheU_getRootW(IntPtr objHandle, int index);

		[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode, EntryPoint = "CkCacheU_IsCachedW")]
		private static extern int CkCacheU_IsCachedW(IntPtr objHandle, string key);

		[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode, EntryPoint = "CkCacheU_SaveLastErrorW")]
		private static extern int CkCacheU_SaveLastErrorW(IntPtr objHandle, string path);

		[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode, EntryPoint = "CkCacheU_SaveTextDtW")]
		private static extern int CkCacheU_SaveTextDtW(IntPtr objHandle, string key, IntPtr expireDateTime, string eTag, string itemTextData);

		[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode, EntryPoint = "CkCacheU_SaveTextNoExpireW")]
		private static extern int CkCacheU_SaveTextNoExpireW(IntPtr objHandle, string key, string eTag, string itemTextData);

		[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode, EntryPoint = "CkCacheU_SaveTextStrW")]
		private static extern int CkCacheU_SaveTextStrW(IntPtr objHandle, string key, string expireDateTime, string eTag, string itemTextData);

		[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode, EntryPoint = "CkCacheU_SaveToCacheDtW")]
		private static extern int CkCacheU_SaveToCacheDtW(IntPtr objHandle, string key, IntPtr expireDateTime, string eTag, IntPtr itemData);

		[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode, EntryPoint = "CkCacheU_SaveToCacheNoExpireW")]
		private static extern int CkCacheU_SaveToCacheNoExpireW(IntPtr objHandle, string key, string eTag, IntPtr itemData);

		[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode, EntryPoint = "CkCacheU_SaveToCacheStrW")]
		private static extern int CkCacheU_SaveToCacheStrW(IntPtr objHandle, string key, string expireDateTime, string eTag, IntPtr itemData);

		[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode, EntryPoint = "CkCacheU_UpdateExpirationDtW")]
		private static extern int CkCacheU_UpdateExpirationDtW(IntPtr objHandle, string key, IntPtr expireDateTime);

		[DllImport(ChilkatConst.DllPath, CharSet = CharSet.Unicode, EntryPoint = "CkCacheU_UpdateExpirationStrW")]
		private static extern int CkCacheU_UpdateExpirationStrW(IntPtr objHandle, string key, string expireDateTime);


			
		/// <summary>
		/// True only while this wrapper owns a live native handle; disposeUnmanaged clears it so
		/// the handle is freed exactly once.
		/// </summary>
		private bool m_needDisposal = false;

		/** ExcludeFromDocs */
		public Cache()
		{
			m_pObj = CkCacheU_CreateW();
            m_needDisposal = true;

		}

		/// <summary>
		/// Wraps a handle created elsewhere, and this wrapper takes ownership of it: m_needDisposal
		/// is set, so the handle is freed when this object is disposed or finalized. The caller
		/// must not free the same handle.
		/// </summary>
		public Cache(IntPtr pObj)
		{
			m_pObj = pObj;
			m_needDisposal = true;
		}
        /// <summary>
        /// Releases the native object at most once: the flag is cleared and the handle zeroed
        /// before the native dispose call, so a second call (explicit dispose followed by the
        /// finalizer) finds the flag false and does nothing.
        /// </summary>
        protected override void disposeUnmanaged()
        {
            if (m_needDisposal)
            {
                m_needDisposal = false;
                // The handle is copied to a local and the field set to zero before the native
                // call, so no later property or method on this wrapper can reach the freed native
                // object through m_pObj.
                IntPtr pTemp = m_pObj;
                m_pObj = IntPtr.Zero;
                CkCacheU_DisposeW(pTemp);
            }
        }

		/// <summary>
		/// The finalizer releases the native object when Dispose was never called; because
		/// disposeUnmanaged checks m_needDisposal, running it after an explicit dispose is
		/// harmless.
		/// </summary>
		~Cache()
		{
            disposeUnmanaged();
		}


		/** ExcludeFromDocs */
		public IntPtr getImpl()
		{
			return m_pObj;
		}

			
		/**
		<p>Path of a text file that receives debug log information.  Initially empty, meaning no debug information is logged.</p>
		*/
		public string DebugLogFilePath {
			// Native strings are converted to managed strings through ckFromUni, the same way as
			// every string getter in this class.
			get { return ckFromUni(CkCacheU_debugLogFilePathW(m_pObj)); }
			set { CkCacheU_putDebugLogFilePathW(m_pObj, value); }
		}


		/**
		<p>Contains the HTML error information for the last method called.</p>
		*/
		public string LastErrorHtml {
			get { return ckFromUni(CkCacheU_lastErrorHtmlW(m_pObj)); }
		}

		/**
		<p>Contains the text error information for the last method called.</p>
		*/
		public string LastErrorText {
			get { return ckFromUni(CkCacheU_lastErrorTextW(m_pObj)); }
		}

		/**
		<p>Contains the XML error information for the last method called.</p>
		*/
		public string LastErrorXml {
			get { return ckFromUni(CkCacheU_lastErrorXmlW(m_pObj)); }
		}


		/** ExcludeFromDocs */
		public string LastEtagFetched {
			get { return ckFromUni(CkCacheU_lastEtagFetchedW(m_pObj)); }
		}

		/** ExcludeFromDocs */
		public string LastExpirationFetchedStr {
			get { return ckFromUni(CkCacheU_lastExpirationFetchedStrW(m_pObj)); }
		}


		/**
		<p>Indicates whether the last cache value that was fetched had expired or not.</p>
		*/
		public bool LastHitExpired {
			// The native side reports booleans as ints, and any non-zero value counts as true.
			get { return CkCacheU_getLastHitExpiredW(m_pObj) != 0; }
		}


		/** ExcludeFromDocs */
		public string LastKeyFetched {
			get { return ckFromUni(CkCacheU_lastKeyFetchedW(m_pObj)); }
		}


		/**
		<p>Indicates the success or failure of the last method called.</p>
		*/
		public bool LastMethodSuccess {
			get { return CkCacheU_getLastMethodSuccessW(m_pObj) != 0; }
			// Booleans are sent to the native side as 1 or 0.
			set { CkCacheU_putLastMethodSuccessW(m_pObj, value ? 1 : 0); }
		}


		/**
		<p>The nesting level for directories created inside the cache root.</p>
		<p>The <b>Level</b> property should be set before any items are cached.</p>
		*/
		public int Level {
			// Set this before anything is cached. Items already stored were placed using the
			// earlier nesting level.
			get { return CkCacheU_getLevelW(m_pObj); }
			set { CkCacheU_putLevelW(m_pObj, value); }
		}


		/**
		<p>The number of cache roots for this object.  The caching object can manage one or more cache roots.</p>
		*/
		public int NumRoots {
			get { return CkCacheU_getNumRootsW(m_pObj); }
		}


		/**
		<p>Indicates whether the object is to log verbosely or not.</p>
		*/
		public bool VerboseLogging {
			get { return CkCacheU_getVerboseLoggingW(m_pObj) != 0; }
			set { CkCacheU_putVerboseLoggingW(m_pObj, value ? 1 : 0); }
		}

		/** ExcludeFromDocs */
		public string Version {
			get { return ckFromUni(CkCacheU_versionW(m_pObj)); }
		}

		/** ExcludeFromDocs */
		public void AddRoot(string path)
		{
			// Adds a cache folder. NumRoots counts the folders added, and GetRoot reads them back
			// by zero-based index.
			CkCacheU_AddRootW(m_pObj, path);
		}


		/**
		<p>Deletes all items in the cache.</p>
		*/
		public int DeleteAll()
		{
			// Returns the native int result unchanged rather than turning it into a bool.
			int retVal = CkCacheU_DeleteAllW(m_pObj);
			return retVal;

		}

		/**
		<p>Deletes all expired items in the cache.</p>
		*/
		public int DeleteAllExpired()
		{
			// Returns the native int result unchanged, like DeleteAll.
			int retVal = CkCacheU_DeleteAllExpiredW(m_pObj);
			return retVal;

		}

		/**
		<p>Attempts to delete an item from cache.</p>
		*/
		public bool DeleteFromCache(string key)
		{
			int retVal = CkCacheU_DeleteFromCacheW(m_pObj, key);
			return (retVal != 0);
		}


		/**
		<p>Deletes all items from cache whose cached date is the same or older than the dateTime specified.</p>
		*/
		public int DeleteOlderDt(Chilkat.CkDateTime dateTime)
		{
			// A null CkDateTime is passed to the native side as a zero handle rather than raising
			// an exception here. What the native side does with a zero date is decided there.
			int retVal = CkCacheU_DeleteOlderDtW(m_pObj, (dateTime == null) ? IntPtr.Zero : dateTime.getImpl());
			return retVal;
		}

		/**
		<p>Deletes all items from cache whose cached date is the same or older than the dateTime string specified.</p>
		*/
		public int DeleteOlderStr(string dateTimeStr)
		{
			// The date string is passed to the native side as is. It is not parsed or checked on
			// the managed side.
			int retVal = CkCacheU_DeleteOlderStrW(m_pObj, dateTimeStr);
			return retVal;
		}


		/**
		<p>Fetches an item from the cache.</p>
		*/
		public byte[] FetchFromCache(string key)
		{
			// The byte buffer is native memory allocated for this call. It is copied into a
			// managed array and then freed, so the returned array never refers to native memory.
			// The native return code is ignored, so a miss or a failure shows up only through
			// LastMethodSuccess and the contents of the buffer.
			IntPtr outBytes = newCkByteData();
			// The return value is not used; the result is whatever the native call wrote into
			// outBytes.
			CkCacheU_FetchFromCacheW(m_pObj, key, outBytes);
			byte[] result = ckToBytes(outBytes);
			disposeCkByteData(outBytes);
			return result;
		}

		/**
		<p>Fetches an item from the cache that is assumed to be text data.</p>
		*/
		public string FetchText(string key)
		{
			IntPtr retMarshal = CkCacheU_fetchTextW(m_pObj, key);
			return ckFromUni(retMarshal);
		}

		/**
		<p>Retrieves the ETag for the item in cache.</p>
		*/
		public string GetEtag(string key)
		{
			IntPtr retMarshal = CkCacheU_getEtagW(m_pObj, key);
			return ckFromUni(retMarshal);
		}

		/**
		<p>Returns the expiration date for a key as a CkDateTime object.  Returns null if nothing is returned for the key.</p>
		*/
		public Chilkat.CkDateTime GetExpirationDt(string key)
		{
			// A zero handle means no expiration was returned for the key, so null is returned
			// instead of wrapping an invalid pointer. A non-zero handle becomes a CkDateTime that
			// owns it.
			IntPtr retMarshal = CkCacheU_GetExpirationDtW(m_pObj, key);
			if (retMarshal == IntPtr.Zero)
				return null;
			return new Chilkat.CkDateTime(retMarshal);
		}

		/**
		<p>Returns the expiration date for a URL as a date-time string.</p>
		*/
		public string GetExpirationStr(string url)
		{
			IntPtr retMarshal = CkCacheU_getExpirationStrW(m_pObj, url);
			return ckFromUni(retMarshal);
		}


		/**
		<p>Returns the absolute path to the file that stores the cached item requested.</p>
		*/
		public string GetFilename(string key)
		{
			IntPtr retMarshal = CkCacheU_getFilenameW(m_pObj, key);
			return ckFromUni(retMarshal);
		}


		/**
		<p>Returns the cache root at the specified index. Index=0 for the 1st root; index=1 for the 2nd root.</p>
		*/
		public string GetRoot(int index)
		{
			// Index 0 is the first root. The valid range is 0 to NumRoots minus 1.
			IntPtr retMarshal = CkCacheU_getRootW(m_pObj, index);
			return ckFromUni(retMarshal);
		}


		/**
		<p>Tests if an item has cached.</p>
		*/
		public bool IsCached(string key)
		{
			int retVal = CkCacheU_IsCachedW(m_pObj, key);
			return (retVal != 0);
		}


		/**
		<p>Saves the last error information to the file specified by path.</p>
		*/
		public bool SaveLastError(string path)
		{
			int retVal = CkCacheU_SaveLastErrorW(m_pObj, path);
			return (retVal != 0);
		}


		/**
		<p>Saves text data to cache, with expiration date specified in a CkDateTime object, and ETag information.</p>
		*/
		public bool SaveTextDt(string key, Chilkat.CkDateTime expireDateTime, string eTag, string itemTextData)
		{
			// A null expiration is passed as a zero handle, and the native side decides how to
			// treat it.
			int retVal = CkCacheU_SaveTextDtW(m_pObj, key, (expireDateTime == null) ? IntPtr.Zero : expireDateTime.getImpl(), eTag, itemTextData);
			return (retVal != 0);
		}

		/**
		<p>Saves text data to cache, with no expiration date and ETag information.</p>
		*/
		public bool SaveTextNoExpire(string key, string eTag, string itemTextData)
		{
			int retVal = CkCacheU_SaveTextNoExpireW(m_pObj, key, eTag, itemTextData);
			return (retVal != 0);
		}

		/**
		<p>Saves text data to cache, with expiration date specified in a date/time string.</p>
		*/
		public bool SaveTextStr(string key, string expireDateTime, string eTag, string itemTextData)
		{
			int retVal = CkCacheU_SaveTextStrW(m_pObj, key, expireDateTime, eTag, itemTextData);
			return (retVal != 0);
		}

		/**
		<p>Saves data to cache, with expiration date specified in a CkDateTime object and ETag information.</p>
		*/
		public bool SaveToCacheDt(string key, Chilkat.CkDateTime expireDateTime, string eTag, byte[] itemData)
		{
			// The managed bytes are placed in a native byte buffer before the call. Both the
			// unmanaged copy returned by ckFromBytes (when it is non-zero) and the buffer itself
			// are freed after the call returns, so neither outlives this method.
			IntPtr m_itemData = newCkByteData();
			IntPtr m_itemDataBytes = ckFromBytes(itemData,m_itemData);

			// A null expiration is passed as a zero handle, as in SaveTextDt.
			int retVal = CkCacheU_SaveToCacheDtW(m_pObj, key, (expireDateTime == null) ? IntPtr.Zero : expireDateTime.getImpl(), eTag, m_itemData);
			// ckFromBytes can return zero, for example when there is nothing to copy, and
			// FreeHGlobal is called only for a non-zero pointer.
			if (m_itemDataBytes != IntPtr.Zero)
				Marshal.FreeHGlobal(m_itemDataBytes);
			disposeCkByteData(m_itemData);
			return (retVal != 0);
		}

		/**
		<p>Saves data to cache, with no expiration date and ETag information.</p>
		*/
		public bool SaveToCacheNoExpire(string key, string eTag, byte[] itemData)
		{
			// Same allocate, call, free order as SaveToCacheDt: the native buffer must stay alive
			// until the native save returns and is released right after.
			IntPtr m_itemData = newCkByteData();
			IntPtr m_itemDataBytes = ckFromBytes(itemData,m_itemData);

			int retVal = CkCacheU_SaveToCacheNoExpireW(m_pObj, key, eTag, m_itemData);
			if (m_itemDataBytes != IntPtr.Zero)
				Marshal.FreeHGlobal(m_itemDataBytes);
			disposeCkByteData(m_itemData);
			return (retVal != 0);
		}

		/**
		<p>Saves data to cache, with expiration date specified in a date/time string and ETag information.</p>
		*/
		public bool SaveToCacheStr(string key, string expireDateTime, string eTag, byte[] itemData)
		{
			// Same allocate, call, free order as SaveToCacheDt.
			IntPtr m_itemData = newCkByteData();
			IntPtr m_itemDataBytes = ckFromBytes(itemData,m_itemData);

			int retVal = CkCacheU_SaveToCacheStrW(m_pObj, key, expireDateTime, eTag, m_itemData);
			if (m_itemDataBytes != IntPtr.Zero)
				Marshal.FreeHGlobal(m_itemDataBytes);
			disposeCkByteData(m_itemData);
			return (retVal != 0);
		}


		/**
		<p>Changes the item's expiration date, given as a CkDateTime object.</p>
		*/
		public bool UpdateExpirationDt(string key, Chilkat.CkDateTime expireDateTime)
		{
			// A null date is passed as a zero handle, leaving its meaning to the native side.
			int retVal = CkCacheU_UpdateExpirationDtW(m_pObj, key, (expireDateTime == null) ? IntPtr.Zero : expireDateTime.getImpl());
			return (retVal != 0);
		}

		/**
		<p>Changes the item's expiration date, given as a date/time string.</p>
		*/
		public bool UpdateExpirationStr(string key, string expireDateTime)
		{
			int retVal = CkCacheU_UpdateExpirationStrW(m_pObj, key, expireDateTime);
			return (retVal != 0);
		}
	}
}
