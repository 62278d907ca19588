/*
 * Wraps one native cache object behind a managed class, and every member forwards to a P/Invoke
 * entry point with the stored handle m_pObj as its first argument. A constructor either creates a
 * new native object or adopts an existing handle. disposeUnmanaged, also run from the finalizer,
 * releases that handle at most once. Native int results become bool with zero meaning false, and
 * byte arrays pass through a temporary native byte holder that is created, used and released
 * within the single wrapper call.
 */
using System;
using System.Runtime.InteropServices;

namespace Chilkat {
    public class Cache : CkObject {
        /// <summary>
        /// Set to true by both constructors and cleared in disposeUnmanaged before the native
        /// dispose call, so the handle is released no more than once even if disposal runs again
        /// from the finalizer.
        /// </summary>
        private bool m_needDisposal;

        /// <summary>
        /// Native object handle owned by this instance; it becomes IntPtr.Zero after disposal, and
        /// no wrapper below checks it before passing it to native code.
        /// </summary>
        private System.IntPtr m_pObj;
        /// <summary>
        /// Every import uses CharSet.Unicode, so string arguments are marshalled as UTF-16; imports
        /// returning IntPtr hand back native string or object pointers that the wrappers convert
        /// with ckFromUni or wrap in a CkDateTime.
        /// </summary>
        [DllImport("chilkatMono-9_5_0", EntryPoint="CkCacheU_CreateW", CharSet=CharSet.Unicode)]
        private static extern System.IntPtr CkCacheU_CreateW();

        [DllImport("chilkatMono-9_5_0", EntryPoint="CkCacheU_DisposeW", CharSet=CharSet.Unicode)]
        private static extern void CkCacheU_DisposeW(System.IntPtr pObj);

        [DllImport("chilkatMono-9_5_0", EntryPoint="CkCacheU_debugLogFilePathW", CharSet=CharSet.Unicode)]
        private static extern System.IntPtr CkCacheU_debugLogFilePathW(System.IntPtr pObj);

        [DllImport("chilkatMono-9_5_0", EntryPoint="CkCacheU_putDebugLogFilePathW", CharSet=CharSet.Unicode)]
        private static extern void CkCacheU_putDebugLogFilePathW(System.IntPtr pObj, string newVal);

        [DllImport("chilkatMono-9_5_0", EntryPoint="CkCacheU_lastErrorHtmlW", CharSet=CharSet.Unicode)]
        private static extern System.IntPtr CkCacheU_lastErrorHtmlW(System.IntPtr pObj);

        [DllImport("chilkatMono-9_5_0", EntryPoint="CkCacheU_lastErrorTextW", CharSet=CharSet.Unicode)]
        private static extern System.IntPtr CkCacheU_lastErrorTextW(System.IntPtr pObj);

        [DllImport("chilkatMono-9_5_0", EntryPoint="CkCacheU_lastErrorXmlW", CharSet=CharSet.Unicode)]
        private static extern System.IntPtr CkCacheU_lastErrorXmlW(System.IntPtr pObj);

        [DllImport("chilkatMono-9_5_0", EntryPoint="CkCacheU_lastEtagFetchedW", CharSet=CharSet.Unicode)]
        private static extern System.IntPtr CkCacheU_lastEtagFetchedW(System.IntPtr pObj);

        [DllImport("chilkatMono-9_5_0", EntryPoint="CkCacheU_lastExpirationFetchedStrW", CharSet=CharSet.Unicode)]
        private static extern System.IntPtr CkCacheU_lastExpirationFetchedStrW(System.IntPtr pObj);

        /// <summary>
        /// Boolean native values travel as int here; the property wrappers treat any nonzero value
        /// as true.
        /// </summary>
        [DllImport("chilkatMono-9_5_0", EntryPoint="CkCacheU_getLastHitExpiredW", CharSet=CharSet.Unicode)]
        private static extern int CkCacheU_getLastHitExpiredW(System.IntPtr pObj);

        [DllImport("chilkatMono-9_5_0", EntryPoint="CkCacheU_lastKeyFetchedW", CharSet=CharSet.Unicode)]
        private static extern System.IntPtr CkCacheU_lastKeyFetchedW(System.IntPtr pObj);

        [DllImport("chilkatMono-9_5_0", EntryPoint="CkCacheU_getLastMethodSuccessW", CharSet=CharSet.Unicode)]
        private static extern int CkCacheU_getLastMethodSuccessW(System.IntPtr pObj);

        [DllImport("chilkatMono-9_5_0", EntryPoint="CkCacheU_putLastMethodSuccessW", CharSet=CharSet.Unicode)]
        private static extern void CkCacheU_putLastMethodSuccessW(System.IntPtr pObj, int newVal);

        [DllImport("chilkatMono-9_5_0", EntryPoint="CkCacheU_getLevelW", CharSet=CharSet.Unicode)]
        private static extern int CkCacheU_getLevelW(System.IntPtr pObj);

        [DllImport("chilkatMono-9_5_0", EntryPoint="CkCacheU_putLevelW", CharSet=CharSet.Unicode)]
        private static extern void CkCacheU_putLevelW(System.IntPtr pObj, int newVal);

        [DllImport("chilkatMono-9_5_0", EntryPoint="CkCacheU_getNumRootsW", CharSet=CharSet.Unicode)]
        private static extern int CkCacheU_getNumRootsW(System.IntPtr pObj);

        [DllImport("chilkatMono-9_5_0", EntryPoint="CkCacheU_getVerboseLoggingW", CharSet=CharSet.Unicode)]
        private static extern int CkCacheU_getVerboseLoggingW(System.IntPtr pObj);

        [DllImport("chilkatMono-9_5_0", EntryPoint="CkCacheU_putVerboseLoggingW", CharSet=CharSet.Unicode)]
        private static extern void CkCacheU_putVerboseLoggingW(System.IntPtr pObj, int newVal);

        [DllImport("chilkatMono-9_5_0", EntryPoint="CkCacheU_versionW", CharSet=CharSet.Unicode)]
        private static extern System.IntPtr CkCacheU_versionW(System.IntPtr pObj);

        [DllImport("chilkatMono-9_5_0", EntryPoint="CkCacheU_AddRootW", CharSet=CharSet.Unicode)]
        private static extern void CkCacheU_AddRootW(System.IntPtr pObj, string path);

        [DllImport("chilkatMono-9_5_0", EntryPoint="CkCacheU_DeleteAllW", CharSet=CharSet.Unicode)]
        private static extern int CkCacheU_DeleteAllW(System.IntPtr pObj);

        [DllImport("chilkatMono-9_5_0", EntryPoint="CkCacheU_DeleteAllExpiredW", CharSet=CharSet.Unicode)]
        private static extern int CkCacheU_DeleteAllExpiredW(System.IntPtr pObj);

        [DllImport("chilkatMono-9_5_0", EntryPoint="CkCacheU_DeleteFromCacheW", CharSet=CharSet.Unicode)]
        private static extern int CkCacheU_DeleteFromCacheW(System.IntPtr pObj, string key);

        /// <summary>
        /// The date argument is the raw handle of a CkDateTime wrapper, obtained through its
        /// getImpl, not a managed value.
        /// </summary>
        [DllImport("chilkatMono-9_5_0", EntryPoint="CkCacheU_DeleteOlderDtW", CharSet=CharSet.Unicode)]
        private static extern int CkCacheU_DeleteOlderDtW(System.IntPtr pObj, System.IntPtr dateTime);

        [DllImport("chilkatMono-9_5_0", EntryPoint="CkCacheU_DeleteOlderStrW", CharSet=CharSet.Unicode)]
        private static extern int CkCacheU_DeleteOlderStrW(System.IntPtr pObj, string dateTimeStr);

        /// <summary>
        /// The native side writes the fetched bytes into the byte holder passed as pRetVal; its int
        /// return is a separate status.
        /// </summary>
        [DllImport("chilkatMono-9_5_0", EntryPoint="CkCacheU_FetchFromCacheW", CharSet=CharSet.Unicode)]
        private static extern int CkCacheU_FetchFromCacheW(System.IntPtr pObj, string key, System.IntPtr pRetVal);

        [DllImport("chilkatMono-9_5_0", EntryPoint="CkCacheU_fetchTextW", CharSet=CharSet.Unicode)]
        private static extern System.IntPtr CkCacheU_fetchTextW(System.IntPtr pObj, string key);

        [DllImport("chilkatMono-9_5_0", EntryPoint="CkCacheU_getEtagW", CharSet=CharSet.Unicode)]
        private static extern System.IntPtr CkCacheU_getEtagW(System.IntPtr pObj, string key);

        [DllImport("chilkatMono-9_5_0", EntryPoint="CkCacheU_GetExpirationDtW", CharSet=CharSet.Unicode)]
        private static extern System.IntPtr CkCacheU_GetExpirationDtW(System.IntPtr pObj, string key);

        [DllImport("chilkatMono-9_5_0", EntryPoint="CkCacheU_getExpirationStrW", CharSet=CharSet.Unicode)]
        private static extern System.IntPtr CkCacheU_getExpirationStrW(System.IntPtr pObj, string url);

        [DllImport("chilkatMono-9_5_0", EntryPoint="CkCacheU_getFilenameW", CharSet=CharSet.Unicode)]
        private static extern System.IntPtr CkCacheU_getFilenameW(System.IntPtr pObj, string key);

        [DllImport("chilkatMono-9_5_0", EntryPoint="CkCacheU_getRootW", CharSet=CharSet.Unicode)]
        private static extern System.IntPtr CkCacheU_getRootW(System.IntPtr pObj, int index);

        [DllImport("chilkatMono-9_5_0", EntryPoint="CkCacheU_IsCachedW", CharSet=CharSet.Unicode)]
        private static extern int CkCacheU_IsCachedW(System.IntPtr pObj, string key);

        [DllImport("chilkatMono-9_5_0", EntryPoint="CkCacheU_SaveLastErrorW", CharSet=CharSet.Unicode)]
        private static extern int CkCacheU_SaveLastErrorW(System.IntPtr pObj, string path);

        [DllImport("chilkatMono-9_5_0", EntryPoint="CkCacheU_SaveTextDtW", CharSet=CharSet.Unicode)]
        private static extern int CkCacheU_SaveTextDtW(System.IntPtr pObj, string key, System.IntPtr expireDateTime, string eTag, string itemTextData);

        [DllImport("chilkatMono-9_5_0", EntryPoint="CkCacheU_SaveTextNoExpireW", CharSet=CharSet.Unicode)]
        private static extern int CkCacheU_SaveTextNoExpireW(System.IntPtr pObj, string key, string eTag, string itemTextData);

        [DllImport("chilkatMono-9_5_0", EntryPoint="CkCacheU_SaveTextStrW", CharSet=CharSet.Unicode)]
        private static extern int CkCacheU_SaveTextStrW(System.IntPtr pObj, string key, string expireDateTime, string eTag, string itemTextData);

        [DllImport("chilkatMono-9_5_0", EntryPoint="CkCacheU_SaveToCacheDtW", CharSet=CharSet.Unicode)]
        private static extern int CkCacheU_SaveToCacheDtW(System.IntPtr pObj, string key, System.IntPtr expireDateTime, string eTag, System.IntPtr itemData);

        [DllImport("chilkatMono-9_5_0", EntryPoint="CkCacheU_SaveToCacheNoExpireW", CharSet=CharSet.Unicode)]
        private static extern int CkCacheU_SaveToCacheNoExpireW(System.IntPtr pObj, string key, string eTag, System.IntPtr itemData);

        [DllImport("chilkatMono-9_5_0", EntryPoint="CkCacheU_SaveToCacheStrW", CharSet=CharSet.Unicode)]
        private static extern int CkCacheU_SaveToCacheStrW(System.IntPtr pObj, string key, string expireDateTime, string eTag, System.IntPtr itemData);

        [DllImport("chilkatMono-9_5_0", EntryPoint="CkCacheU_UpdateExpirationDtW", CharSet=CharSet.Unicode)]
        private static extern int CkCacheU_UpdateExpirationDtW(System.IntPtr pObj, string key, System.IntPtr expireDateTime);

        [DllImport("chilkatMono-9_5_0", EntryPoint="CkCacheU_UpdateExpirationStrW", CharSet=CharSet.Unicode)]
        private static extern int CkCacheU_UpdateExpirationStrW(System.IntPtr pObj, string key, string expireDateTime);

        /// <summary>
        /// Creates a fresh native cache object and takes ownership of it, so this instance must be
        /// disposed or finalized to release it.
        /// </summary>
        public Cache()
        {
            m_pObj = CkCacheU_CreateW();
            m_needDisposal = true;
        }

        /// <summary>
        /// Adopts an existing native handle and also marks it for disposal, so this instance
        /// becomes its owner; the same handle must not be given to another owner that also releases
        /// it.
        /// </summary>
        public Cache(System.IntPtr p)
        {
            m_pObj = p;
            m_needDisposal = true;
        }

        /// <summary>
        /// The flag is cleared and m_pObj zeroed before the native release, so a repeated call,
        /// such as the finalizer after an explicit dispose, finds the flag false and does nothing.
        /// </summary>
        protected override void disposeUnmanaged()
        {
            if (m_needDisposal) {
                m_needDisposal = false;
                System.IntPtr tempObj = m_pObj;
                m_pObj = IntPtr.Zero;
                CkCacheU_DisposeW(tempObj);

            }
        }

        /// <summary>
        /// Finalizer path: releases the native object if no earlier dispose did.
        /// </summary>
        ~Cache()
        {
            disposeUnmanaged();
        }

        /// <summary>
        /// Exposes the raw handle so other wrappers can pass this object to native calls; ownership
        /// stays here, and the value is IntPtr.Zero once disposed.
        /// </summary>
        public System.IntPtr getImpl()
        {
            return m_pObj;
        }

        /// <summary>
        /// String properties read through ckFromUni on the pointer the native getter returns; the
        /// setter passes the managed string straight to native code.
        /// </summary>
        public string DebugLogFilePath {
            get { return ckFromUni(CkCacheU_debugLogFilePathW(m_pObj)); }
            set { CkCacheU_putDebugLogFilePathW(m_pObj,value); }
        }

        public string LastErrorHtml {
            get { return ckFromUni(CkCacheU_lastErrorHtmlW(m_pObj)); }
        }

        public string LastErrorText {
            get { return ckFromUni(CkCacheU_lastErrorTextW(m_pObj)); }
        }

        public string LastErrorXml {
            get { return ckFromUni(CkCacheU_lastErrorXmlW(m_pObj)); }
        }

        public string LastEtagFetched {
            get { return ckFromUni(CkCacheU_lastEtagFetchedW(m_pObj)); }
        }

        public string LastExpirationFetchedStr {
            get { return ckFromUni(CkCacheU_lastExpirationFetchedStrW(m_pObj)); }
        }

        public bool LastHitExpired {
            // Any nonzero native value maps to true, zero to false; the same mapping is used by
            // every bool getter and bool-returning method below.
            get { if (CkCacheU_getLastHitExpiredW(m_pObj) == 0) { return false; } else { return true; } }
        }

        public string LastKeyFetched {
            get { return ckFromUni(CkCacheU_lastKeyFetchedW(m_pObj)); }
        }

        public bool LastMethodSuccess {
            get { if (CkCacheU_getLastMethodSuccessW(m_pObj) == 0) { return false; } else { return true; } }
            // Writes true as 1 and false as 0, the inverse of the getter's mapping.
            set { CkCacheU_putLastMethodSuccessW(m_pObj, value == true ? 1 : 0);
            }
        }

        public int Level {
            // Level is passed through as a plain int in both directions with no range check on the
            // managed side.
            get { return CkCacheU_getLevelW(m_pObj); }
            set { CkCacheU_putLevelW(m_pObj,value); }
        }

        public int NumRoots {
            // Read-only count reported by the native object; AddRoot is the only member here that
            // adds roots.
            get { return CkCacheU_getNumRootsW(m_pObj); }
        }

        public bool VerboseLogging {
            get { if (CkCacheU_getVerboseLoggingW(m_pObj) == 0) { return false; } else { return true; } }
            set { CkCacheU_putVerboseLoggingW(m_pObj, value == true ? 1 : 0);
            }
        }

        public string Version {
            get { return ckFromUni(CkCacheU_versionW(m_pObj)); }
        }

        /// <summary>
        /// The native AddRoot returns nothing, so this wrapper gives the caller no success
        /// indication.
        /// </summary>
        public void AddRoot(string path)
        {
            CkCacheU_AddRootW(m_pObj,path);
        }

        /// <summary>
        /// The native int result is returned unchanged, with no conversion to bool.
        /// </summary>
        public int DeleteAll()
        {
            int returnValue = CkCacheU_DeleteAllW(m_pObj);
            return returnValue;
        }

        /// <summary>
        /// Like DeleteAll, the native int result is passed through unchanged.
        /// </summary>
        public int DeleteAllExpired()
        {
            int returnValue = CkCacheU_DeleteAllExpiredW(m_pObj);
            return returnValue;
        }

        public bool DeleteFromCache(string key)
        {
            // Reports the native result as bool: zero becomes false, anything else true.
            if (CkCacheU_DeleteFromCacheW(m_pObj,key) == 0) { return false; } else { return true; }
        }

        public int DeleteOlderDt(Chilkat.CkDateTime dateTime)
        {
            // A null dateTime is sent as IntPtr.Zero rather than throwing, leaving native code to
            // handle the missing date.
            int returnValue = CkCacheU_DeleteOlderDtW(m_pObj, dateTime == null ? System.IntPtr.Zero : dateTime.getImpl());
            return returnValue;
        }

        public int DeleteOlderStr(string dateTimeStr)
        {
            // Same deletion as DeleteOlderDt but with the date as a string that native code
            // parses.
            int returnValue = CkCacheU_DeleteOlderStrW(m_pObj,dateTimeStr);
            return returnValue;
        }

        /// <summary>
        /// A native byte holder is created, filled by the native fetch, copied into a managed array
        /// by ckToBytes, then released; the copy must come before disposeCkByteData. The native
        /// status is not read, so the array is the only result this method returns.
        /// </summary>
        public byte[] FetchFromCache(string key)
        {
            System.IntPtr pByteData_pRetVal = newCkByteData();
            CkCacheU_FetchFromCacheW(m_pObj,key,pByteData_pRetVal);

            byte[] returnValue = ckToBytes(pByteData_pRetVal);

            disposeCkByteData(pByteData_pRetVal);
            return returnValue;
        }

        public string FetchText(string key)
        {
            // The key is passed unchanged and the returned native string pointer is converted by
            // ckFromUni.
            System.IntPtr retval = CkCacheU_fetchTextW(m_pObj,key);
            return ckFromUni(retval);
        }

        public string GetEtag(string key)
        {
            System.IntPtr retval = CkCacheU_getEtagW(m_pObj,key);
            return ckFromUni(retval);
        }

        /// <summary>
        /// A zero pointer from native code becomes null; otherwise the returned handle is wrapped
        /// in a new CkDateTime, so callers must check for null before use.
        /// </summary>
        public Chilkat.CkDateTime GetExpirationDt(string key)
        {
            System.IntPtr retval = CkCacheU_GetExpirationDtW(m_pObj,key);
            if (retval == System.IntPtr.Zero) {
                return null;
            }
            return new Chilkat.CkDateTime(retval);
        }

        public string GetExpirationStr(string url)
        {
            // Although the parameter is named url, it is passed to native code in the same
            // position as the key argument of the other lookup methods.
            System.IntPtr retval = CkCacheU_getExpirationStrW(m_pObj,url);
            return ckFromUni(retval);
        }

        public string GetFilename(string key)
        {
            // Returns the string native code reports for the key, converted by ckFromUni with no
            // extra handling here.
            System.IntPtr retval = CkCacheU_getFilenameW(m_pObj,key);
            return ckFromUni(retval);
        }

        public string GetRoot(int index)
        {
            // The index is forwarded unchanged; NumRoots gives the count of roots the native
            // object holds.
            System.IntPtr retval = CkCacheU_getRootW(m_pObj,index);
            return ckFromUni(retval);
        }

        public bool IsCached(string key)
        {
            // Nonzero from native code means true, so any nonzero status counts as cached.
            if (CkCacheU_IsCachedW(m_pObj,key) == 0) { return false; } else { return true; }
        }

        public bool SaveLastError(string path)
        {
            // The path is passed straight through; a zero native result becomes false.
            if (CkCacheU_SaveLastErrorW(m_pObj,path) == 0) { return false; } else { return true; }
        }

        public bool SaveTextDt(string key, Chilkat.CkDateTime expireDateTime, string eTag, string itemTextData)
        {
            // A null expireDateTime is passed as IntPtr.Zero, as in the other Dt overloads, and
            // the text arguments go through as strings.
            if (CkCacheU_SaveTextDtW(m_pObj, key, expireDateTime == null ? System.IntPtr.Zero : expireDateTime.getImpl(), eTag, itemTextData) == 0) { return false; } else { return true; }
        }

        public bool SaveTextNoExpire(string key, string eTag, string itemTextData)
        {
            // Same save as SaveTextDt but with no expiration argument at all.
            if (CkCacheU_SaveTextNoExpireW(m_pObj, key, eTag, itemTextData) == 0) { return false; } else { return true; }
        }

        public bool SaveTextStr(string key, string expireDateTime, string eTag, string itemTextData)
        {
            // Expiration is given as a string here; parsing it is left to native code.
            if (CkCacheU_SaveTextStrW(m_pObj,key,expireDateTime,eTag,itemTextData) == 0) { return false; } else { return true; }
        }

        public bool SaveToCacheDt(string key, Chilkat.CkDateTime expireDateTime, string eTag, byte[] itemData)
        {
            // Byte-array marshalling: newCkByteData makes a native holder and ckFromBytes loads
            // itemData into it, returning a separate pointer; only the holder is passed to the
            // native save.
            System.IntPtr pByteData_itemData = newCkByteData();
            System.IntPtr ckByte_itemData = ckFromBytes(itemData,pByteData_itemData);
            int returnValue = CkCacheU_SaveToCacheDtW(m_pObj, key, expireDateTime == null ? System.IntPtr.Zero : expireDateTime.getImpl(), eTag, pByteData_itemData);
            // After the native call returns, the pointer from ckFromBytes is freed with
            // Marshal.FreeHGlobal when non-zero, then the holder is released; both outlive the
            // native call because it reads the data through them.
            if (ckByte_itemData != System.IntPtr.Zero) {
                Marshal.FreeHGlobal(ckByte_itemData);
            }
            disposeCkByteData(pByteData_itemData);
            // The status is converted only after cleanup, so both native allocations are released
            // whatever the result.
            if (returnValue == 0) { return false; } else { return true; }
        }

        public bool SaveToCacheNoExpire(string key, string eTag, byte[] itemData)
        {
            // Same holder create, load, call, free and dispose sequence as SaveToCacheDt, without
            // an expiration argument.
            System.IntPtr pByteData_itemData = newCkByteData();
            System.IntPtr ckByte_itemData = ckFromBytes(itemData,pByteData_itemData);
            int returnValue = CkCacheU_SaveToCacheNoExpireW(m_pObj,key,eTag,pByteData_itemData);
            if (ckByte_itemData != System.IntPtr.Zero) {
                Marshal.FreeHGlobal(ckByte_itemData);
            }
            disposeCkByteData(pByteData_itemData);
            if (returnValue == 0) { return false; } else { return true; }
        }

        public bool SaveToCacheStr(string key, string expireDateTime, string eTag, byte[] itemData)
        {
            // Same marshalling sequence as SaveToCacheDt, with the expiration passed as a string.
            System.IntPtr pByteData_itemData = newCkByteData();
            System.IntPtr ckByte_itemData = ckFromBytes(itemData,pByteData_itemData);
            int returnValue = CkCacheU_SaveToCacheStrW(m_pObj,key,expireDateTime,eTag,pByteData_itemData);
            if (ckByte_itemData != System.IntPtr.Zero) {
                Marshal.FreeHGlobal(ckByte_itemData);
            }
            disposeCkByteData(pByteData_itemData);
            if (returnValue == 0) { return false; } else { return true; }
        }

        public bool UpdateExpirationDt(string key, Chilkat.CkDateTime expireDateTime)
        {
            // Changes only the expiration of an existing key; a null date is sent as IntPtr.Zero,
            // like the other Dt overloads.
            if (CkCacheU_UpdateExpirationDtW(m_pObj, key, expireDateTime == null ? System.IntPtr.Zero : expireDateTime.getImpl()) == 0) { return false; } else { return true; }
        }

        public bool UpdateExpirationStr(string key, string expireDateTime)
        {
            // String form of UpdateExpirationDt; any nonzero native result is reported as true.
            if (CkCacheU_UpdateExpirationStrW(m_pObj,key,expireDateTime) == 0) { return false; } else { return true; }
        }
    }
}
